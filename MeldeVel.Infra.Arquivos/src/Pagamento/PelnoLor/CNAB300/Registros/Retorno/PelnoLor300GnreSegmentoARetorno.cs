using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB300.Registros.Remessa;

namespace MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB300.Registros.Retorno
{
    /// <summary>
    /// Name:		PelnoLor300GnreSegmentoARetorno
    /// Guid:		3cfb31ac-3b45-4724-82b6-22136a71385d
    /// Type:		FileNet::Retorno
    /// Next:		
    /// Arquitetura:	MeldeVel.Infra.Arquivos
    /// Application:	PelnoLor300GnreSegmentoARetorno
    /// Namespace:   	MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB300.Registros.Retorno
    /// </summary>
    [FixedLengthRecord()]	
	public class PelnoLor300GnreSegmentoARetorno
	{
		

		#region Getters, Setters
        /// <summary>
        /// Only the first character of the line, "A", identifies the header; the reader also
        /// requires "REC390" right after it.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        // Tamanho do Campo DEC(1,0)
        // Posicao do campo 001 até 001
        public string TipoRegistro = "A";

        [FieldFixedLength(6)]
		[FieldAlign(AlignMode.Left, ' ')]
		// Tamanho do Campo DEC(6,0)
		// Posicao do campo 002 até 007
		public string NomeArquivo;

		[FieldFixedLength(2)][FieldAlign(AlignMode.Right, '0')]
		// Tamanho do Campo DEC(2,0)
		// Posicao do campo 008 até 009
		public string TipoArquivo;

		[FieldFixedLength(2)][FieldAlign(AlignMode.Right, '0')]
		// Tamanho do Campo DEC(2,0)
		// Posicao do campo 010 até 011
		public string TipoServico;

		/// <summary>
		/// Parsed as yyyyMMdd; a value in any other format makes the read fail.
		/// </summary>
		[FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "yyyyMMdd")]
		// Tamanho do Campo DEC(8,0)
		// Posicao do campo 012 até 019
		public DateTime DataRemessa;

		[FieldFixedLength(6)][FieldAlign(AlignMode.Right, '0')]
		// Tamanho do Campo DEC(6,0)
		// Posicao do campo 020 até 025
		public string SequencialRemessa;

		[FieldFixedLength(6)][FieldAlign(AlignMode.Right, '0')]
		// Tamanho do Campo DEC(6,0)
		// Posicao do campo 026 até 031
		public string NumeroConvenio;

		[FieldFixedLength(9)][FieldAlign(AlignMode.Right, '0')]
		// Tamanho do Campo DEC(9,0)
		// Posicao do campo 032 até 040
		public string NumeroMci;

		[FieldFixedLength(30)][FieldAlign(AlignMode.Left, ' ')]
		// Tamanho do Campo CHAR(30)
		// Posicao do campo 041 até 070
		public string NomeDaEmpresa;

		/// <summary>
		/// Filler kept so later fields stay at their fixed positions; its content is not read.
		/// </summary>
		[FieldFixedLength(27)][FieldAlign(AlignMode.Right, '0')]
		// Tamanho do Campo DEC(27,0)
		// Posicao do campo 071 até 097
		public string Zeros;

		[FieldFixedLength(173)][FieldAlign(AlignMode.Left, ' ')]
		// Tamanho do Campo CHAR(173)
		// Posicao do campo 098 até 270
		public string Brancos;

		/// <summary>
		/// The reader converts this to int as the account's return number, so it must hold digits.
		/// </summary>
		[FieldFixedLength(6)][FieldAlign(AlignMode.Right, '0')]
		// Tamanho do Campo DEC(6,0)
		// Posição do campo 271 até 276
		public string SequencialDoRetorno;

		[FieldFixedLength(19)][FieldAlign(AlignMode.Left, ' ')]
		// Tamanho do Campo CHAR(19)
		// Posição do campo 277 até 295
		public string Brancos2;

		[FieldFixedLength(5)][FieldAlign(AlignMode.Right, '0')]
		// Tamanho do Campo DEC(5,0)
		// Posição do campo 296 até 300
		public string SequencialBb;

        /// <summary>
        /// The widths here add up to 350, the fixed record length; changing one width moves every
        /// later field.
        /// </summary>
        [FieldFixedLength(46)]
		[FieldAlign(AlignMode.Left, ' ')]
		// Tamanho do Campo CHAR(46)
		// Posição do campo 301 até 346
		public string Brancos3;

		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		// Tamanho do Campo DEC(4,0)
		// Posição do campo 347 até 350
		public string Sequencial;
        #endregion
    }
}
