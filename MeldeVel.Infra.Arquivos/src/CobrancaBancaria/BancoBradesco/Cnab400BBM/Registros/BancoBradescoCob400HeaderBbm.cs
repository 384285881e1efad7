using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BBM.Registros
{
    //Layout
    //BRADESCO_400_R3_codverde1_cnab400_Cobranca
    [FixedLengthRecord(FixedMode.ExactLength)]

    public class BancoBradescoCob400HeaderBbm
    {
        //Identificação do Registro Header = 0 (numérico)
        //001 -> 001
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        //Código da Remessa (numérico) = 1
        //002 -> 002
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        //Pontos a serem considerados (0+3000)
        //003 -> 009
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa;

        //Pontos a serem considerados (0+3000)
        //010 -> 011
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;

        //Pontos a serem considerados
        //012 -> 026
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        //Nº de inscrição da Empresa no Banco Bradesco
        //027 -> 046
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;

        //Nome da Empresa
        //047 -> 076
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        //Nº do Banco na Câmara de Compensação = 237
        //077 -> 079
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        //Nome do Banco por Extenso (alfanumerico)   "BRADESCO"
        //080 -> 094 
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        //Data da Gravação do Arquivo
        //095 -> 100
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        //Brancos
        //101 -> 108
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        //Nº Seqüencial da Remessa (Em caso de envio de mais de um arquivo no dia, deve ser indicado no arquivo, para que não ocorra a sobreposição do arquivo anterior pelo envio do último)
        //109 -> 115
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaRemessa;

        //Código da versão do aplicativo caso exista, caso contrario, preencher com brancos.
        //116 -> 392
        [FieldFixedLength(277)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        //Identificador do layout. Identifica o lay-out do arquivo a ser utilizado pelo Banco. (MX) - Fornecido pelo Banco
        //393 -> 394
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoDoSistema = "MX";

        //Nº Sequencial do Registro no Arquivo (Cada registro criado no arquivo deve conter um nº seqüencial. O primeiro registro do arquivo será preenchido com nº I e os demais em ordem crescente)
        //395 -> 400
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
