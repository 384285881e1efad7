/*
 * Maps the 400-character type-5 line: a 120-character e-mail, a second party's inscription and
 * address, 180 blanks and the sequence number.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400.Registros
{
	[FixedLengthRecord()]	
	public class BancoItauCob400Detalhe5

	{
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "5";
		
        [FieldFixedLength(120)]
        [FieldAlign(AlignMode.Left)]
        public string EmailDoPagador;

        /// <summary>
        /// An int, so 1 becomes "01".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoSacador;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroInscricaoSacador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left)]
        public string Endereco;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left)]
        public string Bairro;

        /// <summary>
        /// Space-filled on the left, unlike the zero-filled Cep of the type-1 record, so "123"
        /// becomes five spaces followed by "123".
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Cep;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string Cidade;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string Estado;

        [FieldFixedLength(180)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos3;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

	}
}
