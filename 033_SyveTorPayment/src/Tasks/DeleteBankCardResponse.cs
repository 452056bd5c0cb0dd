/*
 * Reads a delete-card reply into a Result flag and an optional ErrorMessage.
 */
using Newtonsoft.Json.Linq;
using System;
using SyveTor.Core.Tasks;

namespace SyveTor.Payment.Tasks
{
    public class DeleteBankCardResponse : BaseLpJsonResponse
    {
        public bool Result { get; set; }
        public string ErrorMessage { get; private set; }

        protected override void ParseJson(JObject jsonRoot)
        {
            Result = Convert.ToBoolean((string)jsonRoot["result"]);

            // ErrorMessage stays null when the reply has no "message" key.
            ErrorMessage = jsonRoot["message"] != null ? (string)jsonRoot["message"] : null;
        }
    }
}
