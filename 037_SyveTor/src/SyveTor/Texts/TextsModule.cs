/*
 * Drives text updates: a full update sends the texts request, lets the response fill the model and
 * then saves it, while the sync hooks send the current version and react to a server flag. A
 * version of zero or below marks texts as missing, which is how UpdateTextsIfNeeded and
 * ShouldTextsUpdate work together.
 */
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Sync;
using SyveTor.Core.Tasks;
using SyveTor.Texts.Model;

namespace SyveTor.Texts
{
    public class TextsModule : BaseModule<TextsModule, TextsModel>, ISyncHandler
    {
        /// <summary>
        ///     Модуль, реализующий логику работы с текстами
        /// </summary>
        public TextsModule() { }

        public async Task<bool> UpdateTexts()
        {
            var result = await new LpTask<UpdateTextsResponse>().ExecuteAsync(new UpdateTextsRequest());
            // Saving happens even when result.Ok is false.
            await SaveAsync();

            return result.Ok;
        }

        public void ProceedWithSyncRequest(XmlWriter writer, SyncType syncType)
        {
            // Any sync whose type includes the Timezone flag leaves out the texts element.
            if (syncType.HasFlag(SyncType.Timezone))
            {
                return;
            }

            writer.WriteStartElement("texts");
            writer.WriteAttributeString("version", Model.Version.ToString());
            writer.WriteEndElement();
        }

        public void ProceedWithSyncResponse(XElement element)
        {
            if (element.Contains("update-texts-i18n"))
            {
                // Not awaited, so handling of the sync response returns before the download and
                // save finish.
                UpdateTexts().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Обновляет тексты если версия текстов равна 0.
        /// Это как правило первое запуска приложения
        /// </summary>
        /// <returns></returns>
        public async Task UpdateTextsIfNeeded()
        {
            if (Model.Version <= 0)
            {
                LpLogger.LOG_I("UpdateTextsIfNeeded(): Texts will be updated");
                await UpdateTexts();
            }
        }

        /// <summary>
        ///     Обновит тексты при следующей синхронизации
        /// </summary>
        public void ShouldTextsUpdate()
        {
            // Zero makes UpdateTextsIfNeeded download again, and zero is the version sent in the
            // next sync request.
            Model.Version = 0;
        }
    }
}
