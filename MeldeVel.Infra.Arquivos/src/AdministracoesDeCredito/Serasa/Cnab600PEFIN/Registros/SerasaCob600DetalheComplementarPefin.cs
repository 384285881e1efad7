/*
 * Complementary PEFIN line of 600 characters with record type "5". It carries the debtor's e-mail,
 * mobile number and their opt-in dates, and ends with the 7-digit file sequence.
 */
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;


namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.Cnab600PEFIN.Registros
{
    [FileHelpers.FixedLengthRecord]
    public class SerasaCob600DetalheComplementarPefin
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "5";

        [FieldFixedLength(100)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EmailDevedor;

        /// <summary>
        /// Dates and the phone number pad with leading spaces rather than zeros, so an empty value
        /// stays blank.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DataOptInEmail;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NumeroCelular;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DataOptInCelular;

        [FieldFixedLength(463)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public int SequencialDoArquivo;
    }
}
