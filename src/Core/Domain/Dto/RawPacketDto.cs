using System;

namespace TelemetryDecoder.Core.Domain.Dto
{
    /// <summary>
    /// A packet as it was received, kept for the e-mailed report.
    /// </summary>
    public class RawPacketDto
    {
        /// <summary>
        /// XmlSerializer needs a parameterless constructor.
        /// </summary>
        public RawPacketDto()
        {
        }

        public RawPacketDto(DateTime dateTimeReceived, byte[] data)
        {
            this.DateTimeReceived = dateTimeReceived;
            this.Data = data;
        }

        public DateTime DateTimeReceived { get; set; }

        public byte[] Data { get; set; }
    }
}
