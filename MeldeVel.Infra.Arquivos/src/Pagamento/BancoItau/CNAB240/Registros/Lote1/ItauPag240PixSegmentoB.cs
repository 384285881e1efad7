/*
 * Describes the segment B line of a CNAB 240 payment batch as a 240-column FileHelpers record. It
 * holds the payee's inscription, postal address and email. There is no hidden field, so every
 * field here takes up columns in declaration order.
 */
using FileHelpers;
using FileHelpers.Converters;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros.Lote1
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class ItauPag240PixSegmentoB
    {
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "341";
        [FieldFixedLength(004), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// Columns 9-13 are zero-filled, so 2 becomes 00002.
        /// </summary>
        [FieldFixedLength(005), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        [FieldFixedLength(1), CampoObrigatorio]
        public string Segmento = "B";

        //Preenchido com brancos
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        //Tipo do documento de identificação do favorecido 1 = CPF e 2 = CNPJ
        [FieldFixedLength(1), CampoObrigatorio]
        public int TipoDaInscricaoDaEmpresa;

        //Número Cnpj do Prestador
        [FieldFixedLength(014), FieldAlign(AlignMode.Right, '0')]
        public string NumerodaInscricaoDoFavorecido;

        //Endereço do Favorecido
        [FieldFixedLength(30)]
        public string EnderecoDoFavorecido;

        //Número do Endereço do Favorecido
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoFavorecido;

        /// <summary>
        /// Columns 68-82; without FieldAlign these address texts are left-aligned and space-padded.
        /// </summary>
        [FieldFixedLength(15)]
        public string ComplementoDoFavorecido;

        [FieldFixedLength(15)]
        public string BairroDoFavorecido;

        [FieldFixedLength(20)]
        public string CidadeDoFavorecido;

        [FieldFixedLength(008)]
        public string CepDoFavorecido;

        [FieldFixedLength(002)]
        public string EstadoDoFavorecido;

        /// <summary>
        /// Columns 128-227 make this the widest slice in the line.
        /// </summary>
        [FieldFixedLength(100)] 
        public string EmailDoFavorecido;

        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Columns 231-240 end the line, after the blanks in 228-230.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;



    }
}
