namespace MyKRA
{
    /// <summary>
    /// The kinds of document that clsIdfyOcr.GetOcrDetails can read.
    /// </summary>
    public enum OcrDocumentType
    {
        Pan_Card,
        Aadhar_Card,
        Passport,
        Voter_ID,
        Driving_License,
        Cheque_With_Signature
    }
}
