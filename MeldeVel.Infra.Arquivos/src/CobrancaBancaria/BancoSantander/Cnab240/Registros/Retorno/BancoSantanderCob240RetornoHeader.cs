/*
 * Maps the 240-column file header line of a collection return file onto public fields that
 * FileHelpers fills in declaration order, so a field's place in the class fixes its columns, and
 * the widths here add up to exactly 240. Every field stays text except CodigoRemessaRetorno. The
 * pad character and alignment decide how a shorter value is filled when a record is written.
 * Initialized fields only supply values for instances built in code, because a parsed line
 * overwrites them.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoSantanderCob240RetornoHeader
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";
       
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
       
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricao;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string AgenciaDigito;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ContaDigito;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBeneficiario;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos3;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// Column 143, since 142 columns come before it, and the only numeric field here.
        /// FileHelpers converts it to int, so a non-digit in that column makes reading the line
        /// fail.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoRemessaRetorno;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataGeracao;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos5;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutArquivo = "040";

        [FieldFixedLength(74)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;
    }
}
