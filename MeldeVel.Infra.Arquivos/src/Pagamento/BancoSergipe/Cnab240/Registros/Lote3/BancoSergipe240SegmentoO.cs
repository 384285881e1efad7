using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoSergipe.Cnab240.Registros.Lote3
{
    /// <summary>
    /// Segment O detail for bills paid by barcode, 240 columns. Offsets: bank 1-3, batch 4-7,
    /// sequence 8-12, record type 13, segment 14, movement type 15, instruction 16-17, barcode
    /// 18-61, payee name 62-91, due date 92-99, payment date 100-107, amount 108-122, company
    /// document 123-142, bank document 143-162, blanks 163-230, return codes 231-240. Both dates
    /// use the "ddMMyyyy" pattern, so each fills exactly 8 characters. The barcode is left-aligned
    /// and space-padded, unlike segment J where it is zero-padded on the left. Resizing the
    /// 68-column blank keeps the record at 240 only if another field absorbs the difference.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoSergipe240SegmentoO
    {
        /// <summary>
        /// Código do banco, na compensação.
        /// </summary>
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco;

        /// <summary>
        /// Código do lote.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        /// <summary>
        /// Tipo de registro = 3.
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";
        
        /// <summary>
        /// Número sequencial do registro.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        /// <summary>
        /// Segmento = O.
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio]
        public string Segmento = "O";



        /// <summary>
        /// Tipo de movimento.
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento; 

        /// <summary>
        /// Código para instrucão de movimento.
        /// </summary>
        [FieldFixedLength(2), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public string CodigoParaInstrucaoDeMovimento;

        /// <summary>
        /// Código de barras.
        /// </summary>
        [FieldFixedLength(44), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDeBarras;

        /// <summary>
        /// Nome da concessionária ou orgão.
        /// </summary>
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaConcessionariaOuOrgao;

        /// <summary>
        /// Data do vencimento.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoVencimento;

        /// <summary>
        /// Data do pagamento.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        /// <summary>
        /// Valor a pagar.
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAPagar; 

        /// <summary>
        /// Número do doc. atribuído pela empresa.
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocAtribuidoPelaEmpresa;

        /// <summary>
        /// Número do doc. atribuído pelo banco.
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroaDocAtribuidoPeloBanco;

        /// <summary>
        /// Brancos.
        /// </summary>
        [FieldFixedLength(68), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Ocorrencias de erro.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;

    }
}
