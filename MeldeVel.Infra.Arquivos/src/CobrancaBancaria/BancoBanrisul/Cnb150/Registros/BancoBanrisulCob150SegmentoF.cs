using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnb150.Registros
{
    /// <summary>
    /// Debit return record "F". It mirrors record E column for column, with a 2-column return code
    /// where E has the currency code. The total is still 150. Here the due date is kept as raw
    /// text, so an unparseable date does not stop the read.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoBanrisulCob150SegmentoF
    {
        /// <summary>
        ///     Tipo do Registro Sempre igual a “F”
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRegistro = "F";

        /// <summary>
        /// Same positions as in record E, so a return line can be matched to its request by these
        /// key fields.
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
        /// Columns 31 to 40. They must match the value sent in record E for the same customer.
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
        ///     Data de vencimento
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        /// <summary>
        ///     valor do débito (em centavos)
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorOriginalDebitado;

        /// <summary>
        ///     Código de retorno
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeRetorno;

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
        ///     Enviaremos todas opções: incluir, alterar ou excluir cadastro
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoMovimento;
    }
}
