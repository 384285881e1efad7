using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab150.Registros
{
    /// <summary>
    /// Debit request record "E". Widths 25+4+14+8+15+2+60+6+8+6+1+1 total 150; keep that sum when
    /// editing any field.
    /// </summary>
    [FixedLengthRecord]
    public class BancoCaixaCob150SegmentoE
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
        public string IdDoClienteNoBanco;

        /// <summary>
        ///     Data, tamanho (8) - Formato AAAAMMDD
        ///     Data do vencimento do débito
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataVencimento;


        /// <summary>
        ///     Numérico, tamanho (15) Informação em centavos do valor do débito. (15 caracteres com 13 inteiros e 2 decimais)
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDebito;

        /// <summary>
        ///     Alfanumérico, tamanho (2)
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string Moeda;

        /// <summary>
        ///     Alfanumérico, tamanho (60)
        /// </summary>
        [FieldFixedLength(60)]
        [FieldAlign(AlignMode.Left)]
        public string UsoDaEmpresa;

        /// <summary>
        ///     Numérico, tamanho (6)
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroAgendamentoCliente;

        /// <summary>
        ///     Alfanumérico, tamanho (8) - Fixo: brancos
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos;

        /// <summary>
        ///     Numérico, tamanho (6) Fixo: número seqüencial
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialRegistro;

        /// <summary>
        ///     Numérico, tamanho (1) - Fixo: "0"
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoMovimento;

        /// <summary>
        ///     Código do tipo do registro - Fixo 'E'
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string CodigoRegistro = "E";
    }
}
