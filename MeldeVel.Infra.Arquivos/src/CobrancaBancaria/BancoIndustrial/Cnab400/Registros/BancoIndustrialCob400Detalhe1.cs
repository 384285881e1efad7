using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIndustrial.Cnab400.Registros
{
    [FixedLengthRecord()]
    public class BancoIndustrialCob400Detalhe1
    {
        //Tipo de Registro - posição 001 a 001 - 9 (080) Numérico
        //Código do banco na câmara de compensação  - posição 002 a 004 - 9 (003) Numérico
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco = "604";
        //Tipo de inscrição da empresa
        //“01” = CPF
        //“02” = CGC/CNPJ
        //“03” = PIS/PASEP
        //“99” = OUTROS
        //Posição 005 a 006 - 9 (002) Numérico
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        //Número de inscrição da Empresa - posição 007 a 020 - 9 (014) Numérico
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDaEmpresa;

        //Convênio - posição 021 a 040 - X (020) Alfanumérico
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        //Seu Número (nr. do documento) - posição 041 a 065 - X (025) Alfanumérico
        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        //Nosso número - posição 066 a 076 - 9 (011) Numérico
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        //Nosso-número/Ref. bancária correspondente - posição 077 a 089 - X (013) Alfanumérico
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumeroCorrespondente;
        // - posição 090 a 092 - X (003) Alfanumérico
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CarteiraCorrespondente;

        //Código de Multa - posição 093 a 093 - 9 (001) Numérico
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMulta;

        //Percentual da Multa - posição 094 a 106 - 9 (013) Numérico
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PercentualMulta;

        //Nr.de dias para aplicar a multa - posição 107 a 108 - 9 (002) Numérico
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DiasAplicarMulta;

        //Uso do Banco - posição 109 a 110 - X (002) Alfanumérico
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoDoBanco;

        //Carteira (Conforme acordo bancário, nosso número) - posição 111 a 111 - X (001) Alfanumérico
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Carteira;

        //Código de Movimento - posição 112 a 113 - 9 (002) Numérico
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoOcorrencia;

        //Número do Documento - posição 114 a 123 - X (010) Alfanumérico
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumento;

        //Data do Vencimento – posição 124- 129 - 9(006) 
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        //Valor do Título - posição 130 a 142 - 9(011)v99
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        //Agência Cobradora - posição 143 a 147 - X (005) Alfanumérico
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        //Espécie - posição 148 a 149 - X (002) Alfanumérico
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Especie;

        //Aceite - posição 150 a 150 - X (001) Alfanumérico
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceite;

        //Data da emissão - posição 151 a 156 - 9 (006)
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao;

        //Primeira instrução - posição 157 a 158 - 9 (002) Numérico
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Instrucao1;

        //Segunda Instrução - posição 159 a 160 - 9 (002) Numérico
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Instrucao2;

        //Valor a ser cobrado por dia de atraso - posição 161 a 173 - 9(011)v99
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJurosDia;

        //Data limite p/concessão de desconto - posição 174 a 179 - 9 (006)
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto; //sugerido que seja colocado o vencimento sempre.

        //Valor do Desconto - posição 180 a 192 - 9(011)v99
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        //Valor do IOF - posição 193 a 205 - 9(011)v99
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;

        //Valor do Abatimento - posição 206 a 218 - 9(011)v99
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        //Tipo de Inscrição do Pagador - posição 219 a 220 - 9 (002) Numérico 
        //“01” = CPF 
        //“02” = CGC/CNPJ 
        //“99” = Outros 
        //“00” = Não informado (facultado para pessoa física)
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoPagador;

        //Número de Inscrição do Pagador - posição 221 a 234 - 9 (014) Numérico
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoPagador;

        //Nome do Pagador - posição 235 a 264 - X (030) Alfanumérico
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;

        //Brancos - 265 a 274 - X (010) Alfanumérico
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        //Endereço - 275 a 314 - X (040) Alfanumérico
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Endereco;

        //Bairro - 315 a 326 – X (012) Alfanumérico
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Bairro;

        //CEP – 327 a 334 – 9 (008) Numérico
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        //Cidade – 335 a 349 – X (015) Alfanumérico
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;

        //Estado – 350 a 351 – X (002) Alfanumérico
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Estado;

        //Sacador avalista ou coobrigado e compl. - X (030)     
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SacadorAvalistaEComplemento;

        //Brancos - 385 a 388 - X (004) Alfanumérico
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        //Data de Mora – 389 a 394 – X (006)
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        //Prazo – 395 a 396 – 9 (002) Numérico
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DiasParaProtesto;

        //Moeda – 397 a 397 – 9 (001) Numérico
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Moeda;

        //Nr. Seqüencial de Registros no Arquivo - posição 395 a 400 - 9 (006) Numérico
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

    }
}
