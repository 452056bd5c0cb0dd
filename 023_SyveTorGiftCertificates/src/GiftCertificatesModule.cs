using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SyveTor.Core.Modules;
using SyveTor.Core.Tasks;
using SyveTor.GiftCertificates.Model;
using SyveTor.GiftCertificates.Tasks;
using static SyveTor.GiftCertificates.Utils.GiftCertificatesTexts;

namespace SyveTor.GiftCertificates
{
    /// <summary>
    /// The gift certificates the guest has entered, kept on the device, and the one selected.
    /// Numbers are typed as XXXX-XXXX-XXXX.
    /// </summary>
    public class GiftCertificatesModule : ControllableModule<GiftCertificatesModule, GiftCertificatesModel, GiftCertificatesController, IGiftCertificatesFrontend>
    {
        private const string Pattern = "XXXX-XXXX-XXXX";

        private static readonly int CodeLength = Pattern.Count(symbol => symbol == 'X');

        public GiftCertificatesModule()
        {
            Type = ModuleType.GiftCertificates;
        }

        public IList<GiftCertificate> GiftCertificates => Model.GiftCertificates;

        public GiftCertificate GetCurrentSelectedGiftCertificate()
        {
            return Model.GiftCertificates.FirstOrDefault(certificate => certificate.Number == Model.SelectedNumber);
        }

        public void SelectGiftCertificate(GiftCertificate certificate)
        {
            Model.SelectedNumber = certificate?.Number;
            Save();
            Controller.UpdateGiftCertificates();
        }

        public void OnClickedAddNewGiftCertificate()
        {
            Controller.ShowAddGiftCertificateScreen();
        }

        /// <summary>
        /// Adds and selects the certificate once the server accepts its number; false (after
        /// telling why) when the number is empty, incomplete, already added or refused. The
        /// caller waits for the answer, so the check runs off its thread.
        /// </summary>
        public bool AddNewGiftCertificate(string text)
        {
            var code = (text ?? string.Empty).Replace("-", "").Replace(" ", "");
            if (code.Length == 0)
            {
                Controller.ShowPopup(ERROR_GIFT_CERTIFICATE_ENTER_NUMBER);
                return false;
            }

            if (code.Length != CodeLength)
            {
                Controller.ShowPopup(ERROR_GIFT_CERTIFICATE_INCORRECT_NUMBER);
                return false;
            }

            var number = FormatNumber(code);
            if (Model.GiftCertificates.Any(certificate => certificate.Number == number))
            {
                Controller.ShowPopup(ERROR_GIFT_CERTIFICATE_ALREADY_EXISTS);
                return false;
            }

            var response = Task.Run(() => new LpTask<CheckGiftCertificateResponse>().ExecuteAsync(new CheckGiftCertificateRequest(number))).GetAwaiter().GetResult();
            if (!response.Ok || !response.Accepted)
            {
                Controller.ShowPopup(string.IsNullOrEmpty(response.ResultText) ? ERROR_GIFT_CERTIFICATE_INCORRECT_NUMBER : response.ResultText);
                return false;
            }

            var newCertificate = new GiftCertificate(number);
            Model.GiftCertificates.Add(newCertificate);
            SelectGiftCertificate(newCertificate);
            return true;
        }

        /// <summary>
        /// Asks before deleting; a deleted selected certificate leaves none selected.
        /// </summary>
        public void DeleteGiftCertificate(GiftCertificate certificate)
        {
            Controller.CreateOkCancelMessage(DELETE_GIFT_CARD, () =>
            {
                Model.GiftCertificates.Remove(certificate);
                if (Model.SelectedNumber == certificate.Number)
                {
                    Model.SelectedNumber = null;
                }

                Save();
                Controller.UpdateGiftCertificates();
            });
        }

        /// <summary>
        /// The typed code after one key: a deleted last symbol, or the symbol appended while the
        /// code is shorter than the pattern.
        /// </summary>
        public string FormatCodeWithPattern(string code, string symbol, bool delete)
        {
            code = code ?? string.Empty;
            if (delete)
            {
                return code.Length > 0 ? code.Substring(0, code.Length - 1) : code;
            }

            return code.Length < CodeLength ? code + symbol : code;
        }

        private static string FormatNumber(string code)
        {
            var index = 0;
            return new string(Pattern.Select(symbol => symbol == 'X' ? code[index++] : symbol).ToArray());
        }
    }
}
