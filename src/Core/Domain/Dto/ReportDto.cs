using System.Collections.Generic;
using System.Linq;

namespace TelemetryDecoder.Core.Domain.Dto
{
    /// <summary>
    /// Every packet accepted during the session, serialized to XML for the e-mailed report.
    /// </summary>
    public class ReportDto
    {
        public List<RawPacketDto> FirstPackets { get; set; } = new List<RawPacketDto>();

        public List<RawPacketDto> SecondPackets { get; set; } = new List<RawPacketDto>();

        public List<RawPacketDto> ThirdPackets { get; set; } = new List<RawPacketDto>();

        public void AddFirstPacket(RawPacketDto packet)
        {
            this.FirstPackets.Add(packet);
        }

        /// <summary>
        /// A packet whose bytes equal one already held is refused, so a packet heard twice is
        /// reported once.
        /// </summary>
        public bool TryAddSecondPacket(RawPacketDto packet)
        {
            return TryAdd(this.SecondPackets, packet);
        }

        public bool TryAddThirdPacket(RawPacketDto packet)
        {
            return TryAdd(this.ThirdPackets, packet);
        }

        private static bool TryAdd(List<RawPacketDto> packets, RawPacketDto packet)
        {
            if (packets.Any(p => p.Data.SequenceEqual(packet.Data)))
            {
                return false;
            }

            packets.Add(packet);
            return true;
        }
    }
}
