/*
 * Maps a detail line of record type "3" and segment "Z". Columns 15 to 103 carry two
 * authentication strings for a payment, and the last ten columns hold occurrence codes.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoSergipe.Cnab240.Registros
{

    /// <summary>
    /// CodigoDoLote and NumeroSequencialDoRegistro are ints padded with zeros, so lot 1 with
    /// sequence 12 is written as "0001" and "00012". The two authentication fields use the
    /// FileHelpers default alignment, which pads on the right with spaces.
    /// </summary>
    [FixedLengthRecord]
    public class BancoSergipe240SegmentoZ
    {
        //001-003
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco;

        //004-007
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        //008-008
        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";

        //009-013
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        //014-014
        [FieldFixedLength(1), CampoObrigatorio]
        public string Segmento = "Z";

        //015-078
        [FieldFixedLength(64)]
        public string AutenticacaoEletronicaDoPagamento;

        //079-103
        [FieldFixedLength(25)]
        public string AutenticacaoBancariaProtocolo;

        //104-230
        [FieldFixedLength(127), FieldAlign(AlignMode.Left, ' ')]
        public string Reservado;

        //231-240
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrrencia;

    }
}
