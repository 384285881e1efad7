using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIndustrial.Cnab400.Registros.Retorno
{
    /// <summary>
    /// One type-1 detail line of the bank's return file, reporting an event on a boleto such as a
    /// payment, rejection or change. This layout is read, not written. Its columns differ from the
    /// remittance detail: the company inscription type starts at column 2, and the bank code moves
    /// to columns 166 to 168. The two record types cannot share a class. Field order and widths
    /// alone fix each column, so a resized field misreads every field after it. TipoInscricao is
    /// parsed as an int, so a non-numeric value there fails the read for the whole line.
    /// DataOcorrencia is parsed with ddMMyy. DataVencimento and DataCredito are kept as raw
    /// six-character strings, so the caller parses them and a zero-filled value never breaks
    /// reading. Amount fields carry two implied decimals: "0000000010050" means 100.50. ValorPago
    /// is the amount received. ValorJurosEMulta comes from a single column, so interest and fine
    /// are not reported apart.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoIndustrialCob400Detalhe1Retorno
    {
        // - posição 001 a 001 - 9 (080) Numérico
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1"; //sempre 1

        //Tipo de inscrição da empresa - posição 002 a 003 - 9 (002) Numérico
        //“01” = CPF
        //“02” = CGC/CNPJ
        //“03” = PIS/PASEP
        //“99” = OUTROS
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricao;

        //Número de inscrição da Empresa - posição 004 a 017 - 9 (014) Numérico
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroInscricao;

        //Convênio - posição 018 a 037 - X (020) Alfanumérico
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        //Seu Número (nr. do documento) - posição 038 a 062 - X (025) Alfanumérico
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        //Nosso número - posição 063 a 073 - 9 (011) Numérico
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        //Brancos - posição 074 a 082 - X (009) Alfanumérico
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        //Carteira (Conforme acordo bancário, nosso número) - posição 083 a 085 - X (003) Alfanumérico
        //                                                                          - Sempre 999
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCarteira;

        //Carteira (Conforme acordo bancário, nosso número) - posição 086 a 094 - X (009) Alfanumérico
        //                                                                          - Sempre 999 "000000000"
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        //Nosso-número/Ref. bancária correspondente - posição 095 a 102 - X (013) Alfanumérico
        //                                                                          - Sempre loga o nosso número
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumeroCorrespondente;

        //Carteira (Conforme acordo bancário, nosso número) - posição 104 a 108 - X (005) Alfanumérico
        //                                                                          - Sempre brancos
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeCarteira;

        //Código de Movimento - posição 109 a 110 - 9 (002) Numérico
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;

        //Data da Ocorrência Informada no Registro Movimento – posição 111 a 116
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataOcorrencia;

        //Número do Documento - posição 117 a 126 - X (010) Alfanumérico
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;

        //Brancos – posição 127 a 146 - X (020) Alfanumérico
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        //Data do Vencimento – posição 147 a 152
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        //Valor do Título - posição 153 a 165 - 9(011)v99
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        //Número do Banco na Câmara de Compensação – posição 166 a 168
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        //Agência Cobradora – posição 169 a 173
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        //Espécie – posição 174 a 175
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Especie;

        //Tarifa/Custas por devolução ou liquidação – posição 176 a 188
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal TarifaCobranca;

        //Brancos – posição 189 a 214
        [FieldFixedLength(26)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Brancos4;

        //Valor do IOF - posição 215 a 227 - 9(011)v99
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;

        //Valor do Abatimento - posição 228 a 240 - 9(011)v99
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        //Valor do Desconto - posição 241 a 253 - 9(011)v99
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        //Valor recebido em espécie ou em cheque – posição 254 a 266
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorPago;

        //Valor dos Juros – posição 267 a 279
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJurosEMulta;

        //Zeros – posição 280 a 292
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        //Brancos – posição 293 a 376
        [FieldFixedLength(84)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        //Moeda - posição 377 a 377 - x(001) Alfanumérico
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Moeda;

        //Motivo da Rejeição – posição 378 a 385
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MotivoRejeicao;

        //Data do Crédito – posição 386 a 391
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;

        //Zeros – posição 392 a 394
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;

        //Número Sequencial - posição 395 a 400 - Numérico
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
