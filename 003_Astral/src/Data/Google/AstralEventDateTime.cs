/*
 * Subclasses the Calendar API EventDateTime only to change its JSON output: both overrides pass
 * straight through to the base, but NullValueHandling.Include makes Newtonsoft.Json write a null
 * date or dateTime as an explicit null instead of omitting it.
 */
using Google.Apis.Calendar.v3.Data;
using Newtonsoft.Json;

namespace Astral.Data.Google
{
    public class AstralEventDateTime : EventDateTime
    {
        [JsonProperty("date", NullValueHandling = NullValueHandling.Include)]
        public override string Date
        {
            get
            {
                return base.Date;
            }
            set
            {
                base.Date = value;
            }
        }

        [JsonProperty("dateTime", NullValueHandling = NullValueHandling.Include)]
        public override string DateTimeRaw
        {
            get
            {
                return base.DateTimeRaw;
            }
            set
            {
                base.DateTimeRaw = value;
            }
        }
    }
}
