/*
 * Holds one selectable purpose of a donation card. Its Id is sent as paymentPurposeId in the
 * payment request, and its Text becomes the purpose name.
 */
using System;

namespace SyveTor.Donation.Model
{
    [Serializable]
    public class DonationPurpose
    {
        /*  - Свойства  --------------------------------------------------------------------------*/
        public int Id { get; set; }
        public string Text { get; set; }

        /*  - Конструкторы  ----------------------------------------------------------------------*/
        public DonationPurpose(int id, string text)
        {
            Id = id;
            Text = text;
        }
    }
}
