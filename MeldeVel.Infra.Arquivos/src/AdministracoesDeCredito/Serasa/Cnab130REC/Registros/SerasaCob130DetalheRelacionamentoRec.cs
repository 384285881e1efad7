/*
 * Fixed-width relationship detail line of 130 characters for the Serasa CNAB130 reciprocity file,
 * one per debtor. FileHelpers writes its fields in declaration order and pads each one to its
 * width.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.Cnab130REC.Registros
{
    [FileHelpers.FixedLengthRecord]
    public class SerasaCob130DetalheRelacionamentoRec
    {
        /// <summary>
        /// The default "1" is zero-filled to "01" on output.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeDados = "01";

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CnpjSacado;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CadastroCliente;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeCliente;

        [FieldFixedLength(103)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
    }


}
