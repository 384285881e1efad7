using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnb150.Registros
{
    /// <summary>
    /// Debit request record "E". Its widths add up to 150: 1+25+4+10+4+8+15+2+60+1+15+4+1. A change
    /// to any width moves every field after it.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoBanrisulCob150SegmentoE
    {
        /// <summary>
        ///     Tipo do Registro Sempre igual a “E”
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRegistro = "E";

        /// <summary>
        /// This field and the two after it keep the same positions as in records B and F, so one
        /// customer key lines up across all three.
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdClienteNaEmpresa;

        /// <summary>
        ///     Prefixo da Agência
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDebito;

        /// <summary>
        /// Columns 31 to 40, the same slot as IdClienteNoBanco in record B, even though the field
        /// name differs.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdDoClienteNoBanco;


        /// <summary>
        ///     Brancos
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        ///     Data de vencimento do cliente
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public System.DateTime DataVencimento;

        /// <summary>
        ///     valor do débito (em centavos)
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDebito;

        /// <summary>
        ///     Código da Moeda = "09"
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Moeda;

        /// <summary>
        ///     Uso da Empresa
        /// </summary>
        [FieldFixedLength(60)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoDaEmpresa;

        /// <summary>
        ///     Tipo da inscrição do cliente CNPJ o CPF
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoIdentificacaoCliente;


        /// <summary>
        ///     CNPJ ou CPF do Cliente (sem pontos, barras ou hifen)
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoCliente;


        /// <summary>
        ///     Brancos
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        ///     Código do Movimento
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoMovimento;
    }
}
