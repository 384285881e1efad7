using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab150.Registros
{
    /// <summary>
    /// Debit return record "F", read back from the bank. Widths 25+4+14+8+15+2+60+20+1+1 total 150.
    /// </summary>
    [FixedLengthRecord]
    public class BancoCaixaCob150SegmentoF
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
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;


        /// <summary>
        ///     Numérico, tamanho (15) Informação em centavos do valor original da parcela que foi debitada.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorOriginalDebitado;

        /// <summary>
        ///     Numérico, tamanho (2)
        ///     Código de retorno da operação.
        ///     00 - Liquidação – débito único
        ///     01 - Liquidação – Parcela mensal 1 (débitos mensais)
        ///     02 – Liquidação – Parcela mensal 2 (débitos mensais)
        ///     03 – Liquidação – Parcela mensal 3 (débitos mensais)
        ///     04 – Liquidação – Parcela mensal 4 (débitos mensais)
        ///     05 – Liquidação – Parcela mensal 5 (débitos mensais)
        ///     06 – Liquidação - Parcela mensal 6 (débitos mensais)
        ///     07 – Liquidação - Parcela mensal 7 (débitos mensais)
        ///     08 – Liquidação – Parcela mensal 8 (débitos mensais)
        ///     09 – Liquidação – Parcela mensal 9 (débitos mensais)
        ///     10 - Liquidação - Parcela mensal 10 (débitos mensais)
        ///     11 a 50 – Liquidação – Parcela mensal 11 até 50 (débitos mensais)
        ///     51 – Liquidação – Parcela única Vigente
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeRetorno;

        /// <summary>
        ///     Alfanumérico, tamanho (60)
        /// </summary>
        [FieldFixedLength(60)]
        [FieldAlign(AlignMode.Left)]
        public string UsoDaEmpresa;

        /// <summary>
        ///     Alfanumérico, tamanho (20) - Fixo: brancos
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos;

        /// <summary>
        ///     Numérico, tamanho (1) - Fixo: "0"
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoMovimento;

        /// <summary>
        ///     Código do tipo do registro - Fixo 'F'
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string CodigoRegistro = "F";
    }
}
