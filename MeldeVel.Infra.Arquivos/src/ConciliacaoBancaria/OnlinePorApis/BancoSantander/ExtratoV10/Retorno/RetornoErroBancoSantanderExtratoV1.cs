/*
 * Maps an error body whose field names start with an underscore: a code, a message, trace data and
 * a list of field errors. The statement processor builds its exception text from the first Erro's
 * _code and _message.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis.BancoSantander.ExtratoV10.Retorno
{
    public class RetornoErroBancoSantanderExtratoV1
    {
        public int _errorCode { get; set; }
        public string _message { get; set; }
        public string _details { get; set; }
        public string _timestamp { get; set; }
        public string _traceId { get; set; }
        public List<Erro> _errors { get; set; }
    }

    public class Erro
    {
        public string _code { get; set; }
        public string _field { get; set; }
        public string _message { get; set; }
    }
}
