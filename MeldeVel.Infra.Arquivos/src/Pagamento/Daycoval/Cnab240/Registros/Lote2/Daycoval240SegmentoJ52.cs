using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Daycoval.Cnab240.Registros.Lote2
{
    /// <summary>
    /// J52 segment holding payer, beneficiary and drawer identification. FileHelpers writes fields
    /// in declaration order, so the widths here must add up to 240 columns; reordering or resizing
    /// any field shifts every later column.
    /// </summary>
    [FixedLengthRecord]
    public class Daycoval240SegmentoJ52
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco;

        /// <summary>
        /// Right-aligned and zero-padded, so lot 1 is written as "0001".
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        /// <summary>
        /// The record type, segment letter and register code default to "3", "J" and "52". They stand in
        /// columns 8, 14 and 18-19.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// The sequence number is zero-padded to five digits, so record 7 becomes "00007".
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "J";

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// This field is marked mandatory, unlike the payer type next to it.
        /// </summary>
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigodeMovimentoDeRemessa;
        [FieldFixedLength(2)]
        public string CodigoDoRegistro = "52";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoDoPagador;

        /// <summary>
        /// This is a string, but it is still padded with leading zeros to 15 columns.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoPagador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoPagador;

        //a cnab diz que isso aqui é um campo de int de 1 posicao mas valorbem inscrito o numero do imposto que no caso vai ser nove de droga nossa aplicacao sempre vai ser tipo 09
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public int TipoDeInscricaoDoBeneficiario;

        
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDeInscricaoDoBeneficiario;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBeneficiario;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeInscricaoDoSacador;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDeInscricaoDoSacador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacador;

        /// <summary>
        /// The 53 filler columns bring the record to column 240.
        /// </summary>
        [FieldFixedLength(53)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;



    }
}
