namespace Common.BitMsger
{
    /// <summary>
    /// 消息订阅器接口.
    /// 消息订阅器只是定义了统一的消息订阅接口,真正调度分发消息是在MessagePublisher中处理.
    /// </summary>
    public interface MessagePublisherBase
    {
        /// <summary>
        /// 触发消息,如果有订阅者订阅了该消息,通知订阅者.
        /// </summary>
        /// <param name="time">当前帧的时间</param>
        void Tick(float time);

        /// <summary>
        /// 获取消息类型ID.
        /// </summary>
        /// <returns>消息类型ID</returns>
        int GetMessageTypeId();

        /// <summary>
        /// 是否支持自动触发消息.
        /// </summary>
        bool IsAutoTickMsg();

        /// <summary>
        /// 设置是否自动触发消息
        /// </summary>
        /// <param name="enable">是否出发</param>
        void EnableAutoTickMsg(bool enable = true);
    }
}
