/*
 * Names the boleto kinds with display text. Only four values exist, 0 to 3, and every other member
 * is an alias. Each alias shares both its value and its Description with its target, so text read
 * by value is the same whichever alias name the runtime picks.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.Pagamentos.Administracoes.Boletos
{
    public enum TiposDeMeioDePagamentoBoleto : int
    {
        [Description("Não Definido")]
        NaoDefinido= 0,
        [Description("Boleto Bancário")]
        BoletoBancario = 1,
        [Description("Boleto Arrecadação")]
        BoletoDeArrecadacao = 2,
        /// <summary>
        /// Value 0 has three names, and values 1 and 2 have five each; two names of one value in
        /// the same switch give a duplicate case label error.
        /// </summary>
        [Description("Não Definido")]
        Nenhum = NaoDefinido,
        [Description("Boleto Bancário")]
        Bancario = BoletoBancario,
        [Description("Boleto Bancário")]
        Normal = BoletoBancario,
        [Description("Boleto Bancário")]
        BoletoCobrancaBancaria = BoletoBancario,
        [Description("Boleto Arrecadação")]
        Concessionaria = BoletoDeArrecadacao,
        [Description("Boleto Arrecadação")]
        BoletoConcessionaria = BoletoDeArrecadacao,
        [Description("Boleto Arrecadação")]
        Tributo = BoletoDeArrecadacao,
        [Description("Boleto Bancário")]
        Boleto = BoletoBancario,
        [Description("Boleto Arrecadação")]
        Arrecadacao = BoletoDeArrecadacao,
        // A transfer carries no slip kind: its payments store NaoDefinido.
        [Description("Não Definido")]
        Transferencia = NaoDefinido,
        // A tax paid by guide, without a bar code: no code fixes its number.
        [Description("Guia de Recolhimento")]
        GuiaDeRecolhimento = 3
    }
}
