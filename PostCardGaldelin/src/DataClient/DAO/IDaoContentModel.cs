namespace PostCardGaldelin.DataClient.DAO
{
    /// <summary>
    /// DAOで扱うモデルの目印となるインターフェース
    /// </summary>
    public interface IDaoContentModel
    {
    }
}
