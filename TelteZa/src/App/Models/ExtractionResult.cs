/*
 * Pairs two extraction outputs, an OcrDocumentDetails under extraction_output and a CardDetails
 * under qr_output; both are plain settable references that stay null until assigned.
 */
namespace App.Models{
    internal class ExtractionResult
    {
        private OcrDocumentDetails _extractionOutput;

        private CardDetails _qrOutput;

        public OcrDocumentDetails extraction_output
        {
            get
            {
                return this._extractionOutput;
            }
            set
            {
                this._extractionOutput = value;
            }
        }

        public CardDetails qr_output
        {
            get
            {
                return this._qrOutput;
            }
            set
            {
                this._qrOutput = value;
            }
        }
    }
}
