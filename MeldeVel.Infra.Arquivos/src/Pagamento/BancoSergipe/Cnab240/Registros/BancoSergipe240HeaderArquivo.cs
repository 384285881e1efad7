/*
 * Describes the first line of a 240-character fixed-width payment file so that FileHelpers can
 * write it from, or read it into, one object. FileHelpers takes the public fields in declaration
 * order and gives each the width in its FieldFixedLength attribute. The widths here add up to
 * exactly 240, and the range comments follow the running total, so inserting, removing or
 * reordering a field shifts every column after it. The record type "0" and the layout code come
 * from field initializers on a new instance, and the caller fills the rest before writing.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoSergipe.Cnab240.Registros
{
    /// <summary>
    /// Right alignment with '0' pads on the left, so an Agencia of "123" is written as "00123" and
    /// a CodigoDoLote of "0" as "0000". Left alignment with ' ' pads on the right with spaces.
    /// Generation date and time are two separate DateTime fields, and each writes only its own
    /// format: a HoraDaGeracao of 14:05:09 yields "140509" and its date part is left out.
    /// </summary>
    [FixedLengthRecord]
    public class BancoSergipe240HeaderArquivo
    {
        //001-003
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco;

        //004-007
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoLote;

        //008-008
        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "0";

        //009-017
        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        //018-018
        [FieldFixedLength(1), CampoObrigatorio]
        public int TipoDaInscricaoDaEmpresa;

        //019-032
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        //033-052
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoConvenio;

        //053-057
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        //058-058
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string DigitoDaAgencia;

        //059-071
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        public string ContaComDigito;

        //072-072
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string DigitoAgenciaEConta;

        //073-102
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        //103-132
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        //133-142
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        //143-143
        [FieldFixedLength(1)]
        public int CodigoDoArquivoRemessaRetorno;

        //144-151
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeGeracao;

        //152-157
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "HHmmss")]
        public DateTime HoraDaGeracao;

        //158-163
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequenciaNsa;

        //164-166
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoArquivo = "087";

        //167-171
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string DesidadeDoArquivo;

        //172-191
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string ResevadoBanco;

        //192-211
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string ReservadoEmpresa;

        //212-240
        [FieldFixedLength(29), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;
    }
}
