using System;

namespace DO_NOT_OBFUSCATING
{
    /// <summary>
    /// 标记不能改名的类型和成员（它们的名字在别处按名字匹配）
    /// </summary>
    [AttributeUsage(AttributeTargets.All, Inherited = false)]
    public class DO_NOT_OBFUSCATING : Attribute
    {
    }
}
