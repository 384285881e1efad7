using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoOfAmerica.Cnab240.Registros
{
    /// ----------------------------------------------
    /// REGISTRO DETALHE - SEGMENTO P - TIPO 3
    /// Este registro identifica os dados do Titulo a Receber, portanto obrigatório.
    /// ----------------------------------------------
#nullable disable
    [FixedLengthRecord]
    public class BancoOfAmericaCob240SegmentoP
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        /// <summary>
        /// posição 239 - Record type 3 is shared by every detail segment. Only the segment letter
        /// after it tells P, Q and S apart.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// posição 008 a 012 - Record sequence inside the batch. Segments P, Q and S for one slip
        /// each take their own number, in the order they are written.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        /// <summary>
        /// posição 240 - The segment letter is the first column. It has no alignment attribute, so
        /// it must stay a single character.
        /// </summary>
        [FieldFixedLength(1)]
        public string Segmento = "P";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// posição 014 a 015 - Movement code. Expected values are the keys of ObterAcoesDaRemessa,
        /// for example 01 for a new slip.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgDigito;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaCorrente;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaDigito;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ag_ContaDigito;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaCarteira;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco;

        /// <summary>
        /// posição 038 a 052 - The bank's slip number, right-aligned and zero-padded to 15 digits.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCarteira;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// posição 058 a 067 - The company's document number, left-aligned and blank-padded.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// posição 073 a 080 - Due date as ddMMyyyy.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// posição 081 a 095 - Amount written through TwoDecimalsConverter into 15 zero-padded
        /// columns.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// posição 102 a 103 - Document type. Expected values are the keys of
        /// ObterEspeciesDeDocumentos.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EspecieTitulo;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        /// <summary>
        /// posição 106 a 113 - Issue date as ddMMyyyy.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataEmissao;


        //Código		Descrição								Tipo de Valor informado			Normas para preenchimento
        //0	    Valor por dia (atraso)		                    R$					Campo Numérico, com preenchimento
        //1	    Taxa Mensal											%					à esquerda e zeros à direita.
        //2	    Isento
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoJuros;

        //Data de juros
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataJuros;

        //Decimal de 11 posicoes, duas decimais e 2 zeros
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string JurosDia;

        //Código		Descrição							Tipo de Valor informado				Normas para preenchimento
        //0	    Sem desconto								-
        //1	    Valor Fixo Até a Data Informada			R$									Campo Numérico, com preenchimento
        //2	    Percentual Até a Data Informada				%									À esquerda e zeros à direita.
        //3	    Cancelamento da operação de desconto		-
        //7	    Valor por antecipação dia corrido			R$
        //8	    Valor por antecipação dia útil				R$	
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDesconto1;

        //Data de desconto
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDesconto1;

        //Valor de desconto
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto1;

        //preencher com zeros esta área
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal Zeros;

        //Valor do abatimento
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        /// <summary>
        /// posição 194 a 218 - Free field for the company, left-aligned and blank-padded to 25
        /// characters.
        /// </summary>
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoDaEmpresa;

        //Código			Descrição
        //0			Não protestar
        //1			Protestar em xx dias Corridos
        //2			Protestar em xx dias Úteis
        //3			Negativar em xx dias corridos
        //4			Negativar em xx dias úteis
        //5			Protestar conforme cadastro do Ente			5Campo Alfanumérico, com preenchimento à esquerda e zeros à direita.
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoProtesto;

        //nº do dia, dever ser 2 digitos
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DiasProtesto;

        //Código		Descrição
        //0	Não Baixar / Não Devolver
        //1	Baixar / Devolver
        //2	Cadastro do Ente
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBaixaDevolucao;

        //Dias para baixa / devolução
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DiasParaBaixaDevolucao;


        /// <summary>
        /// posição 226 a 237 - Zero filler. This width leaves exactly the last two columns for the
        /// record type and segment.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

    }
#nullable enable
}
