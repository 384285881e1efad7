namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoBradesco.ApiV22
{
    /// <summary>
    /// Error answer: the code and text the communicator takes from the HTTP status.
    /// </summary>
    public class RetornoErroBradescoApiV22
    {
        public string cdErro { get; set; }
        public string msgErro { get; set; }
    }

    /// <summary>
    /// Success answer; Content keeps the JSON as it came, inside the XML envelope.
    /// </summary>
    public class RetornoSucessoBradescoApiV22
    {
        public string Content { get; set; }
    }
}
