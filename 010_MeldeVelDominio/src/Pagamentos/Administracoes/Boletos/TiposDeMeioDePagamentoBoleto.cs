using System.ComponentModel;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Boletos
{
    /// <summary>
    /// Stored values; 0 means undefined, and arrecadação is 2 here but 3 in TiposDeMeioPagamento.
    /// </summary>
    public enum TiposDeMeioDePagamentoBoleto : int
    {
        [Description("Não Definido")]
        NaoDefinido= 0,
        [Description("Boleto Bancário")]
        BoletoBancario = 1,
        [Description("Boleto Arrecadação")]
        BoletoDeArrecadacao = 2
    }
}
