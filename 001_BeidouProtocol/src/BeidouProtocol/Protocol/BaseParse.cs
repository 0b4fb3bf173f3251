using BeidouProtocol.Protocol.Protocol0183.Parse;

namespace BeidouProtocol.Protocol
{
    /// <summary>
    /// 数据上报通知
    /// </summary>
    /// <param name="obj"></param>
    public delegate void DataNotify(object obj);

    /// <summary>
    /// The return values of these methods are defined by each implementation. Callers should rely
    /// on an implementation's meaning, not on this interface.
    /// </summary>
    public interface BaseParse
    {
        /// <summary>
        /// 获取解析长度
        /// </summary>
        /// <returns></returns>
        int GetParseLen();

        /// <summary>
        /// 预解析
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        int PreParse(byte[] datas);

        /// <summary>
        /// 解析
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        int Parse(byte[] datas);
    }
}
