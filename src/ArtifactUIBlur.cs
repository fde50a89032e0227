/*
 * Camera post-effect that downsamples the rendered frame, runs it through a blur material built
 * from BlurShader several times, and writes the result to the destination. The material lives from
 * Awake to OnDestroy. Each OnRenderImage call takes two temporary textures, passes the image back
 * and forth between them, and releases both before returning.
 */
using Garrevex;
using UnityEngine;
public class ArtifactUIBlur : ComponentBase //相机组建
{
    //型肯定是高斯（gauss）模糊
    public UnityEngine.Shader BlurShader;

    //downsample藉由「忽略一些不必要的像素值」的作法，
    //以处理图像产生模糊效果，然而今图像质量却会变差。
    [Range(1, 8)]
    [SerializeField]
    public int m_downSample = 2;

    //循环次数
    [Range(0, 4)]
    [SerializeField]
    public int m_iterations = 3;

    //每次做单一“直”(Pass 0)和“横”(Pass 1)向的切割
    //强度越高模糊范围越大
    [Range(0.2f, 3)]
    [SerializeField]
    public float m_blurSpread = 0.6f;


    //灰度系数
    [Range(0, 1)]
    public float m_GrayRange;


    //模糊度
    [Range(0, 6)]
    public float m_PowerX;
    [Range(0, 3)]
    public float m_PowerY;

    //最后做两种调整
    // 1. 做resample，减少rendering fill rate
    // 2. 做几次迭代采样减小fill rate（耗费计算资源）。
    private Material Mat;

    public override void Awake()
    {
        Mat = new Material(BlurShader);
    }

    public override void OnDestroy()
    {
        if (Mat != null)
        {
            UnityEngine.Object.Destroy(Mat);
            Mat = null;
        }
    }

    /// <summary>
    /// 简化版的命名
    /// </summary>
    protected string ShaderName
    {
        get { return "Custom/Gaussian Blur"; }
    }

    protected void OnRenderImage(RenderTexture src, RenderTexture dest)
    {

        // resampling 
        int w = src.width / m_downSample;
        // Integer division gives the reduced size, so 1920 x 1080 with m_downSample 2 becomes 960
        // x 540.
        int h = src.height / m_downSample;

        //RenderTexture.GetTemporary: 分配指定大小和格式的临时RenderTexture。
        //当您使用完返回的RenderTexture时，您应该使用 RenderTexture.ReleaseTemporary 释放。
        RenderTexture buffer = RenderTexture.GetTemporary(w, h);
        RenderTexture buffer2 = RenderTexture.GetTemporary(w, h);

        buffer.filterMode = FilterMode.Bilinear;
        buffer2.filterMode = FilterMode.Bilinear;

        //这步可能(因为消耗数组)是性能比较大的
        Graphics.Blit(src, buffer);

        // Gray range and powers are set once per frame before the loop, while BlurSpread changes
        // on each pass.
        Mat.SetFloat(ShaderProp.GrayRange, m_GrayRange);
        Mat.SetFloat(ShaderProp.PowerX, m_PowerX);
        Mat.SetFloat(ShaderProp.PowerY, m_PowerY);

        //利用shader把图像做gaussian blur
        for (int i = 0; i < m_iterations; i++)
        {
            // blurSpread 值越大，高斯模糊值越大。
            Mat.SetFloat(ShaderProp.BlurSpread, (1.0f + (i * m_blurSpread)));
            // Only the Blit into buffer2 applies Mat; the plain copy back leaves the result in
            // buffer for the next pass. With m_blurSpread 0.6 and three iterations the passes use
            // spreads 1.0, 1.6 and 2.2. With zero iterations the output is just the downsampled
            // copy.
            Graphics.Blit(buffer, buffer2, Mat);
            Graphics.Blit(buffer2, buffer);
        }

        //最后输出
        Graphics.Blit(buffer, dest);

        RenderTexture.ReleaseTemporary(buffer);
        RenderTexture.ReleaseTemporary(buffer2);
    }
}
