/*
 * Defines six one-character string codes, "1" through "6", for the functional situation field of
 * Bradesco Multipag 240 payment files.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.MultiPag240
{
    /// <summary>
    /// Holds only constants, so callers read them through the class name.
    /// </summary>
    public class IdentificacaoSituacaoFuncionalBradescoPag240
    {
        public const string Ativo = "1";
        public const string PensaoAlimenticiaAtivo = "2";
        public const string Aposentado = "3";
        public const string PensaoAlimenticiaAposentado = "4";
        public const string Pensionista = "5";
        public const string PensionistaAposentado = "6";
    }
}
