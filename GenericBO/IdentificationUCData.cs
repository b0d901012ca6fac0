/*
 * Combines measuring-point and device identification data under RootNode.IdentificationData; the
 * constructor creates both parts, so callers can reach nested CustomDataType values without null
 * checks unless a part is reassigned.
 */
namespace GenericBO
{
    public class IdentificationUCData
    {
        private MeasuringPointGB measuringPoint;
        private DeviceGB device;

        public MeasuringPointGB MeasuringPoint
        {
            get
            {
                return measuringPoint;
            }
            set
            {
                measuringPoint = value;
            }
        }

        public DeviceGB Device
        {
            get
            {
                return device;
            }
            set
            {
                device = value;
            }
        }

        public IdentificationUCData()
        {
            measuringPoint = new MeasuringPointGB();
            device = new DeviceGB();
        }
    }
}
