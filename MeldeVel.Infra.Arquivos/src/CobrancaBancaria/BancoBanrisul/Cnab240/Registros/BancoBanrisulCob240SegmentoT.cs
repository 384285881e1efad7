/*
 * Maps one 240-character CNAB 240 segment T line to fields through FileHelpers attributes. The
 * position table marks its movement code as a return code, and the line carries title data such as
 * agency, account, bank number, due date, amount and payer. Fields fill consecutive columns in
 * declaration order, and their widths add up to exactly 240. Dates and codes are kept as plain
 * strings, and three money columns pass through TwoDecimalsConverter. A new instance starts with
 * record type "3" and segment "T", and reading a line replaces those values.
 */
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoBanrisulCob240SegmentoT
    {
        // NOME                          DE                     ATE 
        // Código do Banco              1                       3
        // Lote de Serviço              4                       7        
        // Registro Detalhe             8                       8
        // Sequencial Lote              9                       13
        // Segmento                    14                       14
        // Uso Exclusivo FEBRABAN/CNAB 15                       15
        // Código Movimento Retorno    16                       17
        // Agência do Titulo           18                       22
        // Dígito da Agência           23                       23
        // Conta Corrente/DV           24                       35
        // Dígito da Conta             36                       36
        // Dígito Agência/Conta        37                       37
        // Nosso Número                38                       57
        // Código da Carteira          58                       58 (1 - Simples, 2 - Caucionada, 3 - Descontada, 4 - Vinculada)
        // Documento                   59                       73
        // Data de Vencimento          74                       81
        // Valor do Título             82                       96
        // Banco Cobrança              97                       99
        // Agência Cobrança            100                     104
        // Dígito Ver. Ag. Cobrança    105                     105
        // Uso da Empresa              106                     130
        // Código da Moeda             131                     132
        // Tipo de Inscrição Sacado    133                     133
        // Nº de Inscrição Sacado      134                     148
        // Nome do Sacado              149                     188
        // Reservado Banco             189                     198
        // Valor das Tarifas/Custas    199                     213
        // Erros/Motivo Ocorrências    214                     223
        // Brancos                     224                     240

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        /// <summary>
        /// A parsed line keeps whatever letter appears in column 14. Nothing in this class checks
        /// it.
        /// </summary>
        [FieldFixedLength(1)]
        public string Segmento = "T";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRetorno;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDigito;

        /// <summary>
        /// This 12-column account number is zero-filled on the left, so "12345" is written as
        /// "000000012345". The check digits that follow it are left-aligned instead.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaDigito;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgenciaEConta;

        /// <summary>
        /// This 20-column bank number is left-aligned with spaces, not zero-filled, so it keeps any
        /// leading characters exactly as given.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;

        /// <summary>
        /// This single column holds the portfolio code. The table lists 1 to 4, but the field
        /// accepts any one-character string.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCarteira;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;

        /// <summary>
        /// The due date stays an 8-character string with no date conversion. Parsing or formatting
        /// it is left to the caller.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        /// <summary>
        /// TwoDecimalsConverter maps this amount to and from the 15 zero-filled columns 82 to 96.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTitulo;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCobranca;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobranca;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaCobrancaDac;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoEmpresa;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMoeda;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricaoSacado;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoSacado;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeSacado;

        /// <summary>
        /// Despite its name, this field takes columns 189 to 198, which the table marks as reserved
        /// for the bank.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroContrato;

        /// <summary>
        /// This is the fee and costs amount for columns 199 to 213, and it uses the same converter
        /// as ValorDoTitulo.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTarifas;

        /// <summary>
        /// This field holds ten columns of error and reason codes as one string. It is not split
        /// into separate codes here.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MotivosOcorrencia;

        /// <summary>
        /// 17 blank columns, 224 to 240, complete the 240-character line.
        /// </summary>
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
