// Stands in for Google.Apis.PeopleService.v1 (not served): only the scope name the app asks for.
namespace Google.Apis.PeopleService.v1
{
    public class PeopleServiceService
    {
        public class Scope
        {
            public static string ContactsReadonly = "https://www.googleapis.com/auth/contacts.readonly";
        }
    }
}
