/// <summary>
/// Integer constants named by their value, used where the code spells small numbers as names.
/// </summary>
public static class MultiConst
{
    public const int Const_Minus1 = -1;
    public const int Const0 = 0;
    public const int Const1 = 1;
    public const int Const2 = 2;
    public const int Const3 = 3;
    public const int Const4 = 4;
    public const int Const5 = 5;
    public const int Const6 = 6;
    public const int Const7 = 7;
    public const int Const8 = 8;
    public const int Const9 = 9;
    public const int Const10 = 10;
    public const int Const11 = 11;
    public const int Const50 = 50;
    public const int Const70 = 70;
    public const int Const85 = 85;
    public const int Const100 = 100;
    public const int Const1000 = 1000;
    public const int Const10000 = 10000;
}
