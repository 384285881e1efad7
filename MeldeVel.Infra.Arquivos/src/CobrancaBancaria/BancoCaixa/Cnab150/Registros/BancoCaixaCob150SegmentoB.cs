using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab150.Registros
{
    /// <summary>
    /// Authorization record "B": the client authorizes debit from the given date. Field widths
    /// 25+4+14+8+97+1+1 add up to exactly 150, so any width change must be offset in the blank
    /// filler.
    /// </summary>
    [FixedLengthRecord]
    public class BancoCaixaCob150SegmentoB
    {
        /// <summary>
        ///     Alfanumérico, tamanho (25) Indicador utilizado pelo cliente para informar código de identificação para o cliente
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left)]
        public string IdClienteNaEmpresa;

        /// <summary>
        ///     Numérico, tamanho 4 (quatro) Agência na qual a conta do cliente estará consignada para débito. Caso não
        ///     informado, o Banco cria, desde que haja apenas uma conta no cadastro do cliente, caso contrário indica como
        ///     rejeitado.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDebito;

        /// <summary>
        ///     Alfanumérico, tamanho (14) Indicador utilizado pelo Banco para informar código de identificação do cliente
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left)]
        public string IdClienteNoBanco;

        /// <summary>
        ///     Data, tamanho (8) - Formato AAAAMMDD
        ///     Data em que o cliente está autorizando o Banco a efetuar o débito em conta
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataMovimento;

        /// <summary>
        ///     Alfanumérico, tamanho (97) - Fixo: brancos
        /// </summary>
        [FieldFixedLength(97)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;


        /// <summary>
        ///     Numérico, tamanho (1) Fixo: '0'
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoMovimento;

        /// <summary>
        ///     Código do tipo do registro - Fixo 'B'
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string CodigoRegistro = "B";
    }
}
