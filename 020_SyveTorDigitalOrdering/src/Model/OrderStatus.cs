/*
 * Defines two order status enums. OrderStatus is written as strings such as PROCESSING through
 * StringEnumConverter. OrderStatusToShow lists display stages from unconfirmed to completed.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace SyveTor.DigitalOrdering.Model
{
    //IMPORTANT в проекте есть 2я статуса по разным апи и с разными значениями (здесь строки, а на вебе числа)
    [JsonConverter(typeof(StringEnumConverter))]
    [Serializable]
    public enum OrderStatus
    {
        [EnumMember(Value = "PROCESSING")] Processing,
        [EnumMember(Value = "FAILED")] Failed,
        [EnumMember(Value = "CANCELED")] Canceled,
        [EnumMember(Value = "PROCESSED")] Processed,
        [EnumMember(Value = "NOT_EXISTS")] NotExists,
    }

    /// <summary>
    /// Has no JsonConverter attribute, so Json.NET writes it by default as its integer values 0 to
    /// 7; the EnumMember strings hold the same digits.
    /// </summary>
    [Serializable]
    public enum OrderStatusToShow
    {
        [EnumMember(Value = "0")] NoStatus = 0,
        [EnumMember(Value = "1")] Unconfirmed,
        [EnumMember(Value = "2")] ConfirmedWaitingForCooking,
        [EnumMember(Value = "3")] Cooking,
        [EnumMember(Value = "4")] AwaitingPickup,
        [EnumMember(Value = "5")] AwaitingDelivery,
        [EnumMember(Value = "6")] BeingDelivered,
        [EnumMember(Value = "7")] Completed
    }
}
