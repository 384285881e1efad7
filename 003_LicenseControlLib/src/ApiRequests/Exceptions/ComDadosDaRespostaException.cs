/*
 * Base exception for failed HTTP calls. It keeps the requested resource and the raw response body
 * next to the message, and its text form prints all of them.
 */
using System;
using System.Collections.Generic;

namespace LicenseControlLib.ApiRequests.Exceptions
{
    public class ComDadosDaRespostaException : Exception
    {
        public string Resource { get; }
        public string ResponseContent { get; }

        /// <summary>
        /// A null message is replaced by a fixed Portuguese text about not reaching the remote
        /// server. Resource and content may stay null.
        /// </summary>
        public ComDadosDaRespostaException(string message = null, string resource = null, string responseContent = null) : base(message ?? "Não foi possivel conectar ao servidor remoto")
        {
            Resource = resource;
            ResponseContent = responseContent;
        }

        public override string ToString()
        {
            var messages = new List<string>
            {
                GetType().Name + ": " + Message,
                $"Resource: {Resource}",
            };
            // The body line is left out when the content is null or empty, but the Resource line
            // is always written, even when its value is empty.
            if (!string.IsNullOrEmpty(ResponseContent))
            {
                messages.Add($"Response Content: {ResponseContent}");
            }

            messages.Add($"StackTrace: {StackTrace}");

            if (InnerException != null)
            {
                messages.Add($"InnerException: {InnerException}");
            }

            // Lines are joined with CRLF, giving message, resource, optional body, stack trace,
            // then optional inner exception.
            return string.Join("\r\n", messages);
        }
    }
}
