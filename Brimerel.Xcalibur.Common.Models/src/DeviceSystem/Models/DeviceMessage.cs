/*
 * Message from a device or the acquisition server, with an error code, flags, a sequence number
 * and display details.
 */
using Brimerel.Xcalibur.Common.Models.DeviceSystem.Constants;

namespace Brimerel.Xcalibur.Common.Models.DeviceSystem.Models
{
    public class DeviceMessage
    {
        public DeviceMessage()
        {
            // Default values are no virtual device (-1), an empty message and a fixed title;
            // MessageType is left at Warning, its zero value.
            VirtualDeviceId = -1;
            Message = string.Empty;
            Title = "Acquisition Server";
        }
        
        /// <summary>
        /// Chains to the default constructor, so Title and VirtualDeviceId keep their defaults
        /// while Message is replaced, even by null.
        /// </summary>
        public DeviceMessage(
            bool isInstrumentError,
            int errorCode,
            string message,
            int flags,
            int sequenceNumber,
            int messageTime) : this()
        {
            IsInstrumentError = isInstrumentError;
            ErrorCode = errorCode;
            Message = message;
            Flags = flags;
            SequenceNumber = sequenceNumber;
            MessageTime = messageTime;
        }

        public bool IsInstrumentError { get; set; }
        public int ErrorCode { get; set; }
        public string Message { get; set; }
        public int Flags { get; set; }
        public int SequenceNumber { get; set; }
        public int MessageTime { get; set; }
        public string Title { get; set; }
        public DisplayMessageType MessageType { get; set; }
        public int VirtualDeviceId { get; set; }
    }
}
