namespace Galmeza
{
    /// <summary>
    /// Singletonクラスに付け外し
    /// 必要なので触らないで下さい
    /// </summary>
    interface ISingletonMonoBehaviour
    {
        /// <summary>
        /// Reports whether this object acts as the singleton instance.
        /// </summary>
        bool isSingletonObject { get; }
    }
}
