/*
 * Reads the server's reply to an added card, converting the string at "id" into the integer
 * CardId.
 */
using Newtonsoft.Json.Linq;
using System;
using SyveTor.Core.Tasks;

namespace SyveTor.Payment.Tasks
{
    public class AddCardResponse : BaseLpJsonResponse
    {
        public int CardId { get; private set; }

        protected override void ParseJson(JObject jsonRoot)
        {
            CardId = Convert.ToInt32((string)jsonRoot["id"]);
        }
    }
}
