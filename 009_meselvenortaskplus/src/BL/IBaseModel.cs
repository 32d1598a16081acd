/*
 * Declares the local _id and RemoteId every model exposes, and task status codes spaced ten apart.
 */
using Java.Lang;

namespace me.selvenor.taskplus.BL
{
    public interface IBaseModel
    {
        int _id { get; set; }
        int RemoteId { get; set; }
    }

    public enum TaskStatusEnum : long
    {
        NotSet = -1,
        New = 10,
        Assigned = 20,
        InProgress=30,
        Delivered = 40,
        Rejected = 50
    }
}
