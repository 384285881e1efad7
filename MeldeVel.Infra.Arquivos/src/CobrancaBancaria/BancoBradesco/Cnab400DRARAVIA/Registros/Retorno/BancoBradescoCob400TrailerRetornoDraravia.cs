using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DRARAVIA.Registros.Retorno
{
	//Layout Cnab400 Ret-V09 - Banco Bradesco - Registro Trailer
	[FixedLengthRecord(FixedMode.ExactLength)]
	public class BancoBradescoCob400TrailerRetornoDraravia
	{
		/// <summary>
		/// FileHelpers needs a parameterless constructor to build each record it reads.
		/// </summary>
		public BancoBradescoCob400TrailerRetornoDraravia()
		{

		}

		/// <summary>
		/// With ExactLength, the widths add up to exactly 400, ending at 394 + 6. The 174-column
		/// filler holds columns 189 through 362.
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "9";

        /// <summary>
        /// Operacao and TipoDeServico are ints, so blank or non-numeric columns make the trailer
        /// fail to convert.
        /// </summary>
        [FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public int Operacao; //Controle do Sistema
        
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public int TipoDeServico; //Controle do Sistema

        [FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Banco; //Controle do Sistema

        [FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos1; //Controle do Sistema

        [FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TitulosCobrancaSimples; //Controle do Sistema

        /// <summary>
        /// Totals here are kept as raw digit strings. No converter applies implied decimals, so
        /// callers must place the decimal point themselves.
        /// </summary>
        [FieldFixedLength(14)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TotalCobrancaSimples; //Controle do Sistema

        [FieldFixedLength(8)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string AvisoBancario1;

        [FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2; //Controle do Sistema

        [FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string QuantidadeEntrada; //Controle do Sistema

        [FieldFixedLength(12)]
		[FieldAlign(AlignMode.Right, '0')]
		public string ValorTituloEntrada; //Controle do Sistema

        /// <summary>
        /// Left alignment with '0' puts the zero fill on the right side of the value, not in front
        /// of it. Some neighbouring count and value fields use Right instead, so the fill side
        /// differs from field to field.
        /// </summary>
        [FieldFixedLength(12)]
		[FieldAlign(AlignMode.Left, '0')]
		public string ValorRegistroLiquidacao; //Controle do Sistema

        [FieldFixedLength(5)]
		[FieldAlign(AlignMode.Left, '0')]
		public string QuantidadeLiquidacao; //Controle do Sistema

        [FieldFixedLength(12)]
		[FieldAlign(AlignMode.Left, '0')]
		public string ValorRegistroOcorrencia; //Controle do Sistema

        [FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string QuantidadeBaixas; //Controle do Sistema

        [FieldFixedLength(12)]
		[FieldAlign(AlignMode.Right, '0')]
		public string ValorRegistroBaixa; //Controle do Sistema

        [FieldFixedLength(5)]
		[FieldAlign(AlignMode.Left, '0')]
		public string QuantidadeTituloCancelado; //Controle do Sistema

        [FieldFixedLength(12)]
		[FieldAlign(AlignMode.Left, '0')]
		public string ValorTitulosCancelados; //Controle do Sistema

        [FieldFixedLength(5)]
		[FieldAlign(AlignMode.Left, '0')]
		public string QuantidadeTituloAlterado; //Controle do Sistema

        [FieldFixedLength(12)]
		[FieldAlign(AlignMode.Left, '0')]
		public string ValorTitulosAlterado; //Controle do Sistema

        [FieldFixedLength(5)]
		[FieldAlign(AlignMode.Left, '0')]
		public string QuantidadeTituloAbatimento; //Controle do Sistema

        [FieldFixedLength(12)]
		[FieldAlign(AlignMode.Left, '0')]
		public string ValorTitulosAbatimento; //Controle do Sistema

        [FieldFixedLength(5)]
		[FieldAlign(AlignMode.Left, '0')]
		public string QuantidadeTituloProtesto; //Controle do Sistema

        [FieldFixedLength(12)]
		[FieldAlign(AlignMode.Left, '0')]
		public string ValorTitulosProtesto; //Controle do Sistema

        /// <summary>
        /// This filler keeps the split-payment totals at columns 363 through 385. Changing its
        /// width shifts them.
        /// </summary>
        [FieldFixedLength(174)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos4; //Controle do Sistema

        [FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		public string ValorTitulosRateio; //Controle do Sistema

        [FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string QuantidadeTituloRateio; //Controle do Sistema

        /// <summary>
        /// Right-aligned with spaces, so any short value is padded in front with blanks.
        /// </summary>
        [FieldFixedLength(9)]
		[FieldAlign(AlignMode.Right, ' ')]
		public string Brancos5;

        [FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialRegistro;
	}
}
