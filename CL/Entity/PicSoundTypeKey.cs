namespace CL.Entity
{
    /// <summary>
    /// 题目标记类别，存于 PicSound.TypeKey
    /// </summary>
    public enum PicSoundTypeKey
    {
        collect = 1,
        remember = 2,
        badhabit = 3
    }
}
