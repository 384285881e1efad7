using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoSergipe.Cnab240.Registros.Lote1
{
    /// <summary>
    /// Segment B detail record, also a fixed 240-character line. Its declaration-order widths add
    /// up to 240 (3+4+1+5+1+3+1+14+30+5+15+15+20+8+2+8+15+15+15+15+15+15+1+6+8), and ExactLength
    /// rejects lines of any other length when reading. The first five fields, from the bank code
    /// through the segment letter, use the same widths and order as segments A and C. That shared
    /// prefix lets a reader tell the segments apart by the character at position 14. The comment
    /// codes repeat and skip numbers, so the layout depends only on field order.
    /// EnderecoDoFavorecido has no FieldAlign, so it uses the FileHelpers default alignment.
    /// CepDoFavorecido is padded with '0' on the right because it is left-aligned; a 5-character
    /// "12345" is written as "12345000". DataDoVencimento uses ddMMyyyy. The six amount fields each
    /// take 15 characters and are right-aligned with zero padding.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoSergipe240SegmentoB
    {
        // A001 - Código do Banco na compensação
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public String CodigoDoBanco;

        // A002 - Lote de Serviço 
        [FieldFixedLength(4)][FieldAlign(AlignMode.Right, '0')]
        public Int32  CodigoDoLote;

        // A007 - Tipo de Registro 
        [FieldFixedLength(1)]
        [CampoObrigatorio]

        public String TipoDeRegistro = "3";

        // A003 - Número Seqüencial do Registro
        [FieldFixedLength(5)][FieldAlign(AlignMode.Right, '0')]
        public Int32 NumeroSequencialDoRegistro;

        // A004 - Código do Segmento no Reg. Detalhe
        [FieldFixedLength(1)]
        [CampoObrigatorio]

        public String Segmento = "B";

        // A005 - Brancos
        [FieldFixedLength(3)][FieldAlign(AlignMode.Left, ' ')]
        public String Brancos1;

        // A006 - Tipo de inscrição do favorecido
        [FieldFixedLength(1)][FieldAlign(AlignMode.Right, '0')]
        public Int32 TipoDaInscricaoDaEmpresa;

        // A007- Inscrição do Favorecido
        [FieldFixedLength(14)][FieldAlign(AlignMode.Right, '0')]
        public String NumerodaInscricaoDoFavorecido;

        // A011 - Endereço do favorecido
        [FieldFixedLength(30)]
        public String EnderecoDoFavorecido;

        // A012 - Número do Local
        [FieldFixedLength(5)][FieldAlign(AlignMode.Right, '0')]
        public String NumeroDoFavorecido;

        // A013 - Complemento do Local
        [FieldFixedLength(15)][FieldAlign(AlignMode.Left, ' ')]
        public String ComplementoDoFavorecido;

        // A014 - Bairro do favorecido
        [FieldFixedLength(15)][FieldAlign(AlignMode.Left, ' ')]
        public String BairroDoFavorecido;

        // A015 - Cidade do favorecido
        [FieldFixedLength(20)][FieldAlign(AlignMode.Left, ' ')]
        public String CidadeDoFavorecido;

        // A016 - CEP e Complemento do favorecido
        [FieldFixedLength(8)][FieldAlign(AlignMode.Right, '0')]
        public String CepDoFavorecido;

        // A017 - Estado do favorecido
        [FieldFixedLength(2)][FieldAlign(AlignMode.Left, ' ')]
        public String EstadoDoFavorecido;

        // A014 - Data de vencimento para pagamento
        [FieldFixedLength(8)][FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoVencimento;

        // A019 - Valor do Documento
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))][FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorDoDocumento;

        // A021 - Valor de Abatimento
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))][FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorDeAbatimento;

        // A019 - Valor do Desconto
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))][FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorDoDesconto;

        // A017- Valor da Mora
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))][FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorDeMora;

        // A017 -  muilta
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))][FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorDeMulta;

        // A026- Número do documento do favorecido 
        [FieldFixedLength(15)][FieldAlign(AlignMode.Left, ' ')]
        public String NrDocumentoDoFavorecido;

        // A029 - Indicativo de aviso ao favorecido
        [FieldFixedLength(1)][FieldAlign(AlignMode.Right, '0')]
        public String AvisoAoFavorecido;

        // A029 - Código de UG direcionadora do pagamento
        [FieldFixedLength(6)][FieldAlign(AlignMode.Right, ' ')]
        public String CodigoUgCentraliuzadora;

        // A029 - Código das ocorrências para retorno
        [FieldFixedLength(8)][FieldAlign(AlignMode.Left, ' ')]
        public String Ocorrencias;

    }
}
