// Stands in for the request plumbing of Google's generated client libraries (ClientServiceRequest) and for
// Google's Calendar and Tasks servers: a request resolves the account from the access token of the
// initializer's credential and does the server's work in process on that account's JSON store file.
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Requests;
using Google.Apis.Services;

namespace Google.Apis.StandIn
{
    public abstract class StandInRequest<TResponse>
    {
        private readonly BaseClientService.Initializer initializer;
        private readonly string serviceName;

        protected StandInRequest(BaseClientService.Initializer initializer, string serviceName)
        {
            this.initializer = initializer;
            this.serviceName = serviceName;
        }

        public TResponse Execute() => ExecuteAsync().GetAwaiter().GetResult();

        public Task<TResponse> ExecuteAsync() => ExecuteAsync(CancellationToken.None);

        public async Task<TResponse> ExecuteAsync(CancellationToken cancellationToken)
        {
            var token = initializer?.HttpClientInitializer is ITokenAccess access
                ? await access.GetAccessTokenForRequestAsync(null, cancellationToken)
                : null;
            if (string.IsNullOrEmpty(token))
            {
                throw Error(serviceName, HttpStatusCode.Unauthorized, "Request is missing required authentication credential.");
            }

            return GoogleStore.Run(token, serviceName, Answer);
        }

        internal abstract TResponse Answer(AccountData data);

        internal static GoogleApiException Error(string service, HttpStatusCode status, string message) =>
            new GoogleApiException(service, message)
            {
                HttpStatusCode = status,
                Error = new RequestError { Code = (int)status, Message = message }
            };
    }
}
