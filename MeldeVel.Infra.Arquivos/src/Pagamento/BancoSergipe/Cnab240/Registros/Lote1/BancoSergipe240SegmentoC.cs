using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoSergipe.Cnab240.Registros.Lote1
{
    /// <summary>
    /// Segment C detail record for deductions and additions, a fixed 240-character line. Its
    /// declaration-order widths add up to 240 (3+4+1+5+1+3+15+15+15+15+15+5+1+12+1+1+15+20+93), and
    /// the final 93-character Brancos2 fills the line out to that length. ExactLength rejects lines
    /// of any other length when reading. The first five fields match the layout of segments A and
    /// B, with Segmento "C" at position 14. Each deduction or addition amount takes 15 characters,
    /// right-aligned with zero padding. ValorDeInss comes after the account fields, not with the
    /// other amounts, so moving it would shift every field that follows. The account number here is
    /// 12 characters plus two 1-character digits, where segment A uses 13 plus 1. Values are
    /// therefore not interchangeable between the two records without adjustment.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoSergipe240SegmentoC
    {
        // A001 - Código do Banco na compensação
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public String CodigoDoBanco;

        // A002 - Lote de Serviço 
        [FieldFixedLength(4)][FieldAlign(AlignMode.Right, '0')]
        public Int32  CodigoDoLote;

        // A007 - Tipo de Registro 
        [FieldFixedLength(1)][FieldAlign(AlignMode.Right, '0')]
        public String TipoDeRegistro = "3";

        // A003 - Número Seqüencial do Registro
        [FieldFixedLength(5)][FieldAlign(AlignMode.Right, '0')]
        public Int32 NumeroSequencialDoRegistro;

        // A004 - Código do Segmento no Reg. Detalhe
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public String Segmento = "C";

        // A005 - Brancos
        [FieldFixedLength(3)][FieldAlign(AlignMode.Left, ' ')]
        public String Brancos1;
        

        // A019 - Valor do Deducao
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))][FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorDeIrrf;

        // A019 - Valor do Deducao
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))][FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorDeIss  ;
        
        // A019 - Valor do Deducao
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))][FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorDeIof   ;
        
        // A019 - Valor do Deducao
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))][FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorDeOutrasDeducoes;
        
        // A019 - Valor do Deducao
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))][FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorDeOutrosAcrescimos  ;

        // A015 - Código da Agência do Favorecido
        [FieldFixedLength(5)][FieldAlign(AlignMode.Right, '0')]
        public String AgenciaFavorecido;

        // A016 - Dígito Verificador da Ag. Do Favorecido
        [FieldFixedLength(1)][FieldAlign(AlignMode.Right, ' ')]
        public String AgenciaFavorecidoDigito;

        // A017 - Número da conta corrente do Favorecido
        [FieldFixedLength(12)][FieldAlign(AlignMode.Right, '0')]
        public String ContaFavorecido;

        // A018 - Dígito da conta corrente do Favorecido
        [FieldFixedLength(1)][FieldAlign(AlignMode.Right, ' ')]
        public String ContaFavorecidoDigito;

        // A018 - Dígito da conta corrente do Favorecido
        [FieldFixedLength(1)][FieldAlign(AlignMode.Right, ' ')]
        public String AgenciaContaFavorecidoDigito;
        
        // A019 - Valor do Deducao
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))][FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorDeInss;
        
        
        // A029 - Número da conta corrente do credito
        [FieldFixedLength(20)][FieldAlign(AlignMode.Left, ' ')]
        public String NumeroContaCreditada;

        // A026 - Uso Exclusivo FEBRABAN/CNAB
        [FieldFixedLength(93)][FieldAlign(AlignMode.Left, ' ')]
        public String Brancos2;
        
    }
}
