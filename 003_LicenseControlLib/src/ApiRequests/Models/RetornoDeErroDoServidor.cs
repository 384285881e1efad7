/*
 * Error fields sent by the server. Mensagem and Codigo are aliases over the snake_case message and
 * error_code properties that the JSON fills, so both names read and write one value.
 */
namespace LicenseControlLib.ApiRequests.Models
{
    public class RetornoDeErroDoServidor
    {
        public string Mensagem
        {
            get { return message; }
            set { message = value; }
        }
        public string message { get; set; }

        public string Codigo
        {
            get { return error_code; }
            set { error_code = value; }
        }
        public string error_code { get; set; }
    }
}
