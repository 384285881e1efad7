/*
 * Maps the 130-character header line, 2+14+8+8+20+1+2+2+15+3+29+26 characters, with defaults for
 * the record type, the literal and the layout version, leaving the company, dates, periodicity,
 * reserved text, segment and filler to the caller.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.Cnab130REC.Registros
{
    [FixedLengthRecord]
    public class SerasaCob130HeaderRec
    {
        /// <summary>
        /// Zero-filled to "00", so its second character is the '0' the conciliation reader looks
        /// for.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string IndentificacaoHeader = "0";

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string CnpjEmpresa;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataInicio;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataFinalPeriodo;

        /// <summary>
        /// The default literal is exactly 20 characters and fills the field.
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRelatoNegocios = "RELATO COMP NEGOCIOS";

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Periodicidade;

        /// <summary>
        /// Together with the next field it is written as "V.01".
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string VercaoLayout = "V.";

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string NumeroVercaoLayout = "01";

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string ReservadoSerasa;

        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string IdentificadorSegmento;

        [FieldFixedLength(29), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(26), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
    }
}
