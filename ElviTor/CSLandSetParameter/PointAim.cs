/*
 * Pairs a point identifier with an aim string, both reachable through get and set methods instead
 * of properties.
 */
namespace CSLandSetParameter
{
    class PointAim
    {
        private string pointIdValue;
        private string aimValue;
        public string GetPointId() // 点名
        {
            return pointIdValue;
        }
        public void SetPointId(string value)
        {
            pointIdValue = value;
        }

        public string GetAim()
        {
            return aimValue;
        }
        public void SetAim(string value)
        {
            aimValue = value;
        }

        public PointAim(string pointId, string aim)
        {
            // Routed through the setters, so logic added there also runs on construction.
            SetPointId(pointId);
            SetAim(aim);
        }

    }
}
