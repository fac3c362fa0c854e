namespace PostCardGaldelin.DataClient.DAO
{
    /// <summary>
    /// ユーティリティDAO（DbUtilDao）用のモデル
    /// </summary>
    public class DaoUtilContentModel : IDaoContentModel
    {
    }
}
