/*
 * XML-serializable shapes for an ad configuration listing named providers with priorities;
 * Initialize does nothing.
 */
using System.Xml.Serialization;

namespace Ice
{
    public class AdConfigurationManager
    {
        [XmlRoot("AdConfiguration")]
        public class AdConfiguration
        {
            public System.Collections.Generic.List<AdProvider> AdProviders;
        }

        [XmlRoot("AdProvider")]
        public class AdProvider
        {
            public string Name;

            public int Priority;
        }


        public void Initialize()
        {
        }
    }
}
