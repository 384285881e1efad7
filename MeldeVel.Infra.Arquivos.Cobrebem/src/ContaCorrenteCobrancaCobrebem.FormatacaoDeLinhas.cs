/*
 * Rewrites fixed-width bank collection records and parses dates out of them. Fields are read from
 * the incoming line with zero-based Substring and written back with InsertWithRemove over a start
 * and end column whose span matches the value's width; the start is usually one more than the read
 * index. Instance settings (Juros, Multa, MultaEmPercentual, the day offsets, CodigoConvenio) pick
 * codes and shift dates. Context objects passed by ref carry state between calls.
 * FormatarLinhaDetalheCobranca stores the due date in dataVenctoP, which FormatarLinhaDescontos
 * reads, so a detail line must be formatted before its discount line. The fine-line builders raise
 * a shared sequence counter and stamp it in the last six columns.
 */
using System;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Cobrebem.ContasCorrentes
{
    public partial class ContaCorrenteCobrancaCobrebem : IContaCorrenteCobrancaCobrebem
    {
        /// <summary>
        /// Builds a 400-column remittance line from an incoming one. Every field is captured from
        /// the untouched line before any write, so later reads never see values already
        /// overwritten. The line must be at least 400 characters long, because Substring(394, 6)
        /// reads up to index 399. The Sacado's BairroDoFavorecido, Cep, Cidade and Uf must be
        /// non-null, or PadRight throws.
        /// </summary>
        private string FormatarLinhaRemessa(string novaLinha, DocumentoCobranca documentoCobranca)
        {
            var branco = " ";
            var seqOperacao = 1.To<string>();
            // If the two characters at index 218 are "02", the code becomes
            // CodigoAcaoRemessaItauInclusao; any other pair, such as "01", gives "02".
            var codigoRemessa = novaLinha.Substring(218, 2) == "02" ? CodigoAcaoRemessaItauInclusao : "02"; // 01 para o itau (formato 400 posicao 218-219)
            var nossoNumeroNuCobrebem = novaLinha.Substring(220, 14);
            var seqRemessaCampo = "0001".To<string>();
            var nrRegistro = "0".PadLeft(2, '0'.To<char>());
            // CodigoConvenio needs at least six characters, or Substring throws
            // ArgumentOutOfRangeException.
            var conta = CodigoConvenio.Substring(0, 6);
            var emBranco8Esq = branco.PadLeft(8);
            var seuNumero = novaLinha.Substring(37, 25);//25 caracteres
            // The 17-character value from BuildOurNumberField fills columns 63 to 79.
            var linhaComNossoNumero = BuildOurNumberField(novaLinha);
            var emBranco3Esq = branco.PadLeft(3);
            var versaoAplicativo = novaLinha.Substring(92, 1);
            var versaoLeaut = "001".To<string>();
            var semAutenticacao = "0".PadLeft(8);
            var emBranco14Esq = branco.PadLeft(14);
            var codigoRemessaItau = CodigoAcaoRemessaItauInclusao;
            var nossoNumeroItau = novaLinha.Substring(110, 10).PadLeft(10, '0'.To<char>());
            var dtVcto = novaLinha.Substring(120, 6);
            var valTitulo = novaLinha.Substring(126, 13);
            var semMulta = "0".PadLeft(8, '0'.To<char>());
            var codEmiss = novaLinha.Substring(147, 2);
            var aceiteImpresso = branco.PadLeft(1);
            var dtEmitirBol = novaLinha.Substring(150, 6);
            var seqCampoInstrucaoOriginal159a160 = "00".To<string>();
            var semBancoCampoParaCobrancaAutomatica = "00".To<string>();
            var valJurosMoraNew = novaLinha.Substring(160, 13);
            var descontoBol = novaLinha.Substring(173, 6);
            var valDescontoBol = novaLinha.Substring(179, 13);
            var valBaixaDevolucao = branco.PadLeft(13);
            var valMultaBol = novaLinha.Substring(205, 13);
            var campo11RemessaItau = novaLinha.Substring(218, 2) == "02" ? CodigoAcaoRemessaItauInclusao : "02"; // 01 para o itau (formato 400 posicao 218-219)
            var semCampoInstrNoFormaPadraoItau219a232 = novaLinha.Substring(220, 14);
            var complementoENomeSacado = novaLinha.Substring(234, 40);
            var complementoDaEnderecoSacado = novaLinha.Substring(274, 40);
            // PadRight followed by Substring(0, 12) forces exactly 12 characters. "CENTRO" gains
            // six trailing spaces, and a longer district is cut to its first 12.
            var bairroComplementoEndSacado = documentoCobranca.Sacado.BairroDoFavorecido.PadRight(12).Substring(0, 12);
            // The CEP is padded with zeros on the right, so "1234" becomes "12340000", and longer
            // values are cut to eight.
            var cepComplementoEndSacado = documentoCobranca.Sacado.Cep.PadRight(8, '0'.To<char>()).Substring(0, 8);
            var cidadeComplementoEndSacado = documentoCobranca.Sacado.Cidade.PadRight(15).Substring(0, 15);
            cidadeComplementoEndSacado = cidadeComplementoEndSacado.Substring(0, 15);
            var ufComplementoEndSacado = documentoCobranca.Sacado.Uf.PadRight(2).Substring(0, 2);
            var campoBranco18 = branco.PadLeft(18);
            // The constant "00" is compared with "02", so this field is always "02".
            var campoCodigoPagtoParcial = "0".PadLeft(2, '0'.To<char>()) == "02" ? CodigoAcaoRemessaItauInclusao : "02";
            var campoNumeroParcelasCarne = "0".PadLeft(14, '0'.To<char>());
            var campoValMaxParcCarne = "0".PadLeft(6, '0'.To<char>());
            var seqPadraoCampoBoleto = "0".PadLeft(2, '0'.To<char>());
            var campoZeradoOuBrancoConfirmar = branco.PadLeft(1);
            var mensagem = novaLinha.Substring(394, 6); //mensagem 394 a 399


            // Each write targets the column range shown in its trailing comment. For example, the
            // 14 characters read at index 220 go to columns 4 to 17, and the 25 characters read at
            // index 37 go to columns 38 to 62.
            novaLinha = novaLinha.InsertWithRemove(1, 1, seqOperacao);//1
            novaLinha = novaLinha.InsertWithRemove(2, 3, codigoRemessa);//2
            novaLinha = novaLinha.InsertWithRemove(4, 17, nossoNumeroNuCobrebem);//4
            novaLinha = novaLinha.InsertWithRemove(18, 21, seqRemessaCampo);//18
            novaLinha = novaLinha.InsertWithRemove(22, 23, nrRegistro);//22
            novaLinha = novaLinha.InsertWithRemove(24, 29, conta);//24
            novaLinha = novaLinha.InsertWithRemove(30, 37, emBranco8Esq);//30
            novaLinha = novaLinha.InsertWithRemove(38, 62, seuNumero);//38
            novaLinha = novaLinha.InsertWithRemove(63, 79, linhaComNossoNumero);//63
            novaLinha = novaLinha.InsertWithRemove(80, 82, emBranco3Esq);//80
            novaLinha = novaLinha.InsertWithRemove(83, 83, versaoAplicativo);//83
            novaLinha = novaLinha.InsertWithRemove(84, 86, versaoLeaut);//84
            novaLinha = novaLinha.InsertWithRemove(87, 94, semAutenticacao);//87
            novaLinha = novaLinha.InsertWithRemove(95, 108, emBranco14Esq);//95
            novaLinha = novaLinha.InsertWithRemove(109, 110, codigoRemessaItau);//109
            novaLinha = novaLinha.InsertWithRemove(111, 120, nossoNumeroItau);//111
            novaLinha = novaLinha.InsertWithRemove(121, 126, dtVcto);//121
            novaLinha = novaLinha.InsertWithRemove(127, 139, valTitulo);//127
            novaLinha = novaLinha.InsertWithRemove(140, 147, semMulta);//140
            novaLinha = novaLinha.InsertWithRemove(148, 149, codEmiss);//148
            novaLinha = novaLinha.InsertWithRemove(150, 150, aceiteImpresso);//150
            novaLinha = novaLinha.InsertWithRemove(151, 156, dtEmitirBol);//151
            novaLinha = novaLinha.InsertWithRemove(157, 158, seqCampoInstrucaoOriginal159a160);//157
            novaLinha = novaLinha.InsertWithRemove(159, 160, semBancoCampoParaCobrancaAutomatica);//159
            novaLinha = novaLinha.InsertWithRemove(161, 173, valJurosMoraNew);//161
            novaLinha = novaLinha.InsertWithRemove(174, 179, descontoBol);//174
            novaLinha = novaLinha.InsertWithRemove(180, 192, valDescontoBol);//180
            novaLinha = novaLinha.InsertWithRemove(193, 205, valBaixaDevolucao);//193
            novaLinha = novaLinha.InsertWithRemove(206, 218, valMultaBol);//206
            novaLinha = novaLinha.InsertWithRemove(219, 220, campo11RemessaItau);//219
            novaLinha = novaLinha.InsertWithRemove(221, 234, semCampoInstrNoFormaPadraoItau219a232);//221
            novaLinha = novaLinha.InsertWithRemove(235, 274, complementoENomeSacado);//235
            novaLinha = novaLinha.InsertWithRemove(275, 314, complementoDaEnderecoSacado);//275
            novaLinha = novaLinha.InsertWithRemove(315, 326, bairroComplementoEndSacado);//315
            novaLinha = novaLinha.InsertWithRemove(327, 334, cepComplementoEndSacado);//327
            novaLinha = novaLinha.InsertWithRemove(335, 349, cidadeComplementoEndSacado);//335
            novaLinha = novaLinha.InsertWithRemove(350, 351, ufComplementoEndSacado);//350
            novaLinha = novaLinha.InsertWithRemove(352, 369, campoBranco18);//352
            novaLinha = novaLinha.InsertWithRemove(370, 371, campoCodigoPagtoParcial);//370
            novaLinha = novaLinha.InsertWithRemove(372, 385, campoNumeroParcelasCarne);//372
            novaLinha = novaLinha.InsertWithRemove(386, 391, campoValMaxParcCarne);//386
            novaLinha = novaLinha.InsertWithRemove(392, 393, seqPadraoCampoBoleto);//392
            novaLinha = novaLinha.InsertWithRemove(394, 394, campoZeradoOuBrancoConfirmar);//394
            novaLinha = novaLinha.InsertWithRemove(395, 400, mensagem);//395
            // Accents are stripped from the whole assembled line, including the sacado name and
            // address text.
            return novaLinha.NoAccents();
        }


        /// <summary>
        /// Takes the 20 characters at index 32, trims them and left-pads with zeros, so "   123"
        /// becomes "00000000000000000123". The result goes back into the same 20 columns, 33 to 52,
        /// and the fixed value "06250" goes into columns 167 to 171.
        /// </summary>
        internal static string FormatarLinhaComConvenio(string linha)
        {
            var seuNumeroP = linha.Substring(32, 20).Trim()
        .PadLeft(20, '0');
            var novaLinha = linha.InsertWithRemove(33, 52, seuNumeroP);
            novaLinha = novaLinha.InsertWithRemove(167, 171, "06250");
            return novaLinha;
        }


        /// <summary>
        /// Normalises the 20 characters at index 33 the same way and writes them to columns 34 to
        /// 53. The three-character value "041" is set at columns 14 to 16 first; that range does
        /// not overlap the 20-column field.
        /// </summary>
        internal static string FormatarLinhaComCodigoBanco(string linha)
        {
            var nsoNumP = linha.Substring(33, 20).Trim()
        .PadLeft(20, '0');
            var novaLinha = linha.InsertWithRemove(14, 16, "041");
            novaLinha = novaLinha.InsertWithRemove(34, 53, nsoNumP);
            return novaLinha;
        }


        /// <summary>
        /// Sets columns 59 and 60 to "1". Only when DiasParaBaixaOuDevolucao is positive and the
        /// mode is DevolucaoAutomtica are the days also written, as three digits in columns 225 to
        /// 227: 5 becomes "005".
        /// </summary>
        private string AplicarBaixaNoRetorno(string linha)
        {
            var novaLinha = linha.InsertWithRemove(59, 59, "1");
            novaLinha = novaLinha.InsertWithRemove(60, 60, "1");
            if (DiasParaBaixaOuDevolucao > 0M && CodigoDeBaixaNoRetorno == CodigoDeBaixaNoRetornoEnum.DevolucaoAutomtica)
            {
                novaLinha = novaLinha.InsertWithRemove(225, 227, DiasParaBaixaOuDevolucao.ToString("000"));
            }

            return novaLinha;
        }


        /// <summary>
        /// Marks column 231 with "2" and leaves the rest of the line unchanged.
        /// </summary>
        internal static string DefinirTipoRegistroDois(string linha)
        {
            var novaLinha = linha.InsertWithRemove(231, 231, "2");
            return novaLinha;
        }


        /// <summary>
        /// Reads a ddMMyy date at index 120 and assumes the 2000s, so "150324" yields 15 March
        /// 2024. An impossible day or month makes the DateTime constructor throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static DateTime ParseDataProcessamento(string linha)
        {
            var dtPgto = linha
    .Substring(120, 6);
            var anoPgto = dtPgto.Substring(4, 2).To<int>() + 2000;
            var mesPgto = dtPgto.Substring(2, 2).To<int>();
            var diaPgto = dtPgto.Substring(0, 2).To<int>();
            DateTime dataVencimentoPagamento = new DateTime(anoPgto, mesPgto, diaPgto);

            return dataVencimentoPagamento;
        }


        /// <summary>
        /// The counter is raised before use, so the new line carries the number after the previous
        /// line's. The parts are 1 + 1 + 8 + 13 + 371 + 6 = 400 characters. The second character is
        /// 2 for a percentage fine and 1 for a fixed amount. The date is the processing date plus
        /// AplicarMultaAposDiaDoVencimento days.
        /// </summary>
        private string FormatarLinhaMultaSegmento(string linhaMaster, 
            ref LineContext c)
        {
            c.sequencialDaLinha++;
            var novaLinha = "2";
            novaLinha += MultaEmPercentual ? 2 : 1;
            var data = ParseDataProcessamento(linhaMaster).AddDays(AplicarMultaAposDiaDoVencimento);
            novaLinha += data.ToString("ddMMyyyy");
            // "N" formatting adds group and decimal separators in the current culture, and both
            // are stripped. So 1234.5 becomes "1,234.50" or "1.234,50", then "123450", then
            // "0000000123450".
            novaLinha += Multa.ToString("N").Replace(",", "")
            .Replace(".", "").PadLeft(13, '0').Substring(0, 13);
            novaLinha += " ".PadLeft(371);
            // The sequence number is zero-padded to six digits, so 7 becomes "000007".
            novaLinha += c.sequencialDaLinha.ToString().PadLeft(6, '0');
            return novaLinha;
        }




        /// <summary>
        /// Parses a ddMMyyyy due date and adds AplicarJurosAposDiaDoVencimento days. "28022024"
        /// plus one day gives "29022024". When Juros is not positive, the result is "00000000", but
        /// the date is still parsed, so a malformed date throws either way.
        /// </summary>
        private string CalcularDataJuros(string dataVencto,
            ref AgreementContext c)
        {
            var dia = dataVencto.Substring(0, 2).To<int>();
            var mes = dataVencto.Substring(2, 2).To<int>();
            var ano = dataVencto.Substring(4, 4).To<int>();
            DateTime dtVenc = new DateTime(ano, mes, dia).AddDays(AplicarJurosAposDiaDoVencimento);
            var retorno = Juros > 0M
         ? dtVenc.ToString("ddMMyyyy")
         : "0".PadLeft(8, '0');
            return retorno;
        }


        /// <summary>
        /// Same as CalcularDataJuros, but shifts by AplicarMultaAposDiaDoVencimento and returns
        /// eight zeros when Multa is not positive.
        /// </summary>
        private string CalcularDataMulta(string dataVencto, 
            ref AgreementContext c)
        {
            var dia = dataVencto.Substring(0, 2).To<int>();
            var mes = dataVencto.Substring(2, 2).To<int>();
            var ano = dataVencto.Substring(4, 4).To<int>();
            DateTime dtVenc = new DateTime(ano, mes, dia).AddDays(AplicarMultaAposDiaDoVencimento);
            var retorno = Multa > 0M 
                ? dtVenc.ToString("ddMMyyyy")
                : "0".PadLeft(8, '0');
            return retorno;
        }


        /// <summary>
        /// Writes c.convenioTamanho20 into two consecutive 20-column ranges, 33 to 52 and 53 to 72.
        /// A fixed name padded to 30 characters goes into columns 103 to 132. Columns 172 to 240
        /// become 69 blanks.
        /// </summary>
        private string FormatarCabecalhoArquivo(string linha, 
            ref AgreementContext c)
        {
            var novaLinha = linha.InsertWithRemove(1, 3, "246");
            novaLinha = novaLinha.InsertWithRemove(33, 52, c.convenioTamanho20);
            novaLinha = novaLinha.InsertWithRemove(53, 72, c.convenioTamanho20);
            novaLinha = novaLinha.InsertWithRemove(103, 132, "BCO ABC BRASIL".PadRight(30, ' '));
            novaLinha = novaLinha.InsertWithRemove(164, 166, "101");
            novaLinha = novaLinha.InsertWithRemove(167, 171, "01600");
            novaLinha = novaLinha.InsertWithRemove(172, 240, " ".PadRight(69));
            return novaLinha;
        }


        /// <summary>
        /// Sets the same first three columns as the file header, but the two agreement fields sit
        /// one column further right, at 34 to 53 and 54 to 73.
        /// </summary>
        private string FormatarCabecalhoLote(string linha, 
            ref AgreementContext c)
        {
            var novaLinha = linha.InsertWithRemove(1, 3, "246");
            novaLinha = novaLinha.InsertWithRemove(34, 53, c.convenioTamanho20);
            novaLinha = novaLinha.InsertWithRemove(54, 73, c.convenioTamanho20);
            return novaLinha;
        }


        /// <summary>
        /// Agency, account, modality and due date are all read from the original linha, not
        /// novaLinha, so the earlier writes cannot disturb them. The due date is kept in
        /// c.dataVenctoP for the following FormatarLinhaDescontos call. The interest code is "1"
        /// when Juros is positive, otherwise "3".
        /// </summary>
        private string FormatarLinhaDetalheCobranca(string linha, 
            ref AgreementContext c)
        {
            var codJuros = Juros > 0M ? "1" : "3";
            var agencia = linha.Substring(37, 3);
            var conta = linha.Substring(40, 9);
            var modalidade = linha.Substring(224, 2);
            var novaLinha = linha.InsertWithRemove(1, 3, "246");
            c.dataVenctoP = linha.Substring(77, 8);
            var dataVencmentoJuros = CalcularDataJuros(c.dataVenctoP, ref c);
            novaLinha = novaLinha.InsertWithRemove(18, 37, c.convenioTamanho20);

            novaLinha = novaLinha.InsertWithRemove(38, 38, "0");//38 a 38 deixar zero - dv da conta - a de cima já tem esse dv
            novaLinha = novaLinha.InsertWithRemove(39, 41, "0".PadLeft(3, '0'));//39 a 41 
            novaLinha = novaLinha.InsertWithRemove(42, 43, "0".PadLeft(2, '0'));//42 a 43 
            novaLinha = novaLinha.InsertWithRemove(44, 46, agencia);
            // The nine-character account is widened to the 11-column field with leading zeros, so
            // "123456789" becomes "00123456789".
            novaLinha = novaLinha.InsertWithRemove(47, 57, conta.PadLeft(11, '0'));
            // Columns 58 to 62 are five wide, so the value fills them exactly only when
            // c.quemEmiteBoleto is one character long.
            novaLinha = novaLinha.InsertWithRemove(58, 62, "112" + c.quemEmiteBoleto + "1");

            novaLinha = novaLinha.InsertWithRemove(109, 109, "N");

            novaLinha = novaLinha.InsertWithRemove(118, 118, codJuros);
            novaLinha = novaLinha.InsertWithRemove(119, 126, dataVencmentoJuros);
            // The two-character modality read at index 224 is widened to three, so "01" becomes
            // "001".
            novaLinha = novaLinha.InsertWithRemove(225, 227, modalidade.PadLeft(3, '0'));
            novaLinha = novaLinha.InsertWithRemove(228, 229, CarteiraCodigo09);
            novaLinha = novaLinha.InsertWithRemove(230, 239, "0".PadLeft(10, '0'));
            novaLinha = novaLinha.InsertWithRemove(240, 240, " ");
            return novaLinha;
        }


        /// <summary>
        /// Fine code: "1" for a percentage, "2" for a fixed amount, "0" when Multa is not positive.
        /// A percentage uses four decimals, so 2 becomes "2.0000" and then "20000". A fixed amount
        /// uses two, so 24.69 becomes "2469". Both are left-padded to 15 columns.
        /// </summary>
        private string FormatarLinhaDescontos(string linha,
            ref AgreementContext c)
        {
            var codMulta = Multa > 0M ? MultaEmPercentual ? "1" : "2" : "0";
            var qtdeCobradaMoraPercentual = Multa > 0M
         ? MultaEmPercentual ? Multa.ToString("N4").Replace(".", "").Replace(",", "") : Multa.ToString("N2").Replace(".", "").Replace(",", "")
         : "0";
            // Commas are removed before Convert.ToDecimal, which parses with the current culture.
            // "0000000012,50" becomes "00000000001250", a positive value, so the discount code
            // becomes "1". It is then padded back to 15 as "000000000001250".
            var descAbatimentoString = linha.Substring(26, 15).Replace(",", "");
            var codDesc2 = System.Convert.ToDecimal(descAbatimentoString) > 0 ? "1" : "0";
            var totFaturaString = linha.Substring(50, 15).Replace(",", "");
            var codDesc3 = System.Convert.ToDecimal(totFaturaString) > 0 ? "1" : "0";
            // Relies on c.dataVenctoP set by FormatarLinhaDetalheCobranca. If it is still null,
            // Substring throws NullReferenceException.
            var dataVencmento = CalcularDataMulta(c.dataVenctoP, ref c);

            var novaLinha = linha.InsertWithRemove(1, 3, "246");
            novaLinha = novaLinha.InsertWithRemove(18, 18, codDesc2);
            novaLinha = novaLinha.InsertWithRemove(27, 41, descAbatimentoString.PadLeft(15, '0'));
            novaLinha = novaLinha.InsertWithRemove(42, 42, codDesc3);
            novaLinha = novaLinha.InsertWithRemove(51, 65, totFaturaString.PadLeft(15, '0'));
            novaLinha = novaLinha.InsertWithRemove(66, 66, codMulta);
            novaLinha = novaLinha.InsertWithRemove(67, 74, dataVencmento);
            novaLinha = novaLinha.InsertWithRemove(75, 89, qtdeCobradaMoraPercentual.PadLeft(15, '0'));
            novaLinha = novaLinha.InsertWithRemove(208, 230, " ".PadLeft(23));
            novaLinha = novaLinha.InsertWithRemove(231, 231, "0");
            novaLinha = novaLinha.InsertWithRemove(232, 240, " ".PadLeft(9));
            return novaLinha;
        }


        /// <summary>
        /// Same two-digit-year parsing as ParseDataProcessamento, but reads the six characters at
        /// index 87.
        /// </summary>
        internal static DateTime ParseDataVencimento(string linha)
        {
            var dtVenc = linha.Substring(87, 6);
            var ano = dtVenc.Substring(4, 2).To<int>() + 2000;
            var mes = dtVenc.Substring(2, 2).To<int>();
            var dia = dtVenc.Substring(0, 2).To<int>();
            DateTime dtVencimento = new DateTime(ano, mes, dia);
            return dtVencimento;
        }


        /// <summary>
        /// Starts from 400 spaces and fills only the type, calculation kind, date, amount and
        /// sequence. The pre-increment means c1 already holds the new counter value. The date is
        /// the due date at index 87 plus AplicarMultaAposDiaDoVencimento days.
        /// </summary>
        private string FormatarLinhaMultaSegmentoR(string linhaMestre, 
            ref DiscountDateContext c)
        {
            var c1 = ++c.sequenciceLine;
            var tipoCalculo = MultaEmPercentual ? 2 : 1;
            DateTime data = ParseDataVencimento(linhaMestre).AddDays(AplicarMultaAposDiaDoVencimento);
            // Joins 11 integer digits at index 93 and two decimals at index 104 with a comma.
            // "00000001234" and "56" parse as 1234.56 when c.provider uses a comma decimal
            // separator.
            var vlrTitulo = System.Convert.ToDecimal(linhaMestre.Substring(93, 11) + "," + linhaMestre.Substring(104, 2), c.provider); //93 a 106
            // This is only used when the fine is a fixed amount. For example 24.69, which N2
            // formats as "24.69" and the field stores as "2469".
            var vlrCalculado = Multa.To<decimal>();
            // A percentage uses the culture's default "N" decimals, and a fixed amount uses N2.
            // Separators are stripped, and the result is padded and cut to 13 digits.
            var percMulta = MultaEmPercentual ? Multa.ToString("N").Replace(",", "")
         .Replace(".", "").PadLeft(13, '0').Substring(0, 13) : vlrCalculado.ToString("N2").Replace(",", "")
         .Replace(".", "").PadLeft(13, '0').Substring(0, 13);
            var novaLinha = " ".PadLeft(400);
            novaLinha = novaLinha.InsertWithRemove(1, 1, "2");
            novaLinha = novaLinha.InsertWithRemove(2, 2, tipoCalculo.ToString());
            novaLinha = novaLinha.InsertWithRemove(3, 10, data.ToString("ddMMyyyy"));
            novaLinha = novaLinha.InsertWithRemove(11, 23, percMulta);
            novaLinha = novaLinha.InsertWithRemove(395, 400, c1.ToString("000000"));
            return novaLinha;
        }


        /// <summary>
        /// Rewrites columns 20 to 29 with CodigoConvenio padded or cut to ten characters, and zeros
        /// columns 30 to 37. Columns 73 to 75 change only for the three listed modalities; any
        /// other ModalidadeDeCobranca leaves them as they were.
        /// </summary>
        private string FormatarLinhaModalidade(string linha,
            ref DiscountDateContext c)
        {
            var novaLinha = linha;
            novaLinha = novaLinha.InsertWithRemove(20, 29, CodigoConvenio?.PadRight(10, ' ').Substring(0, 10));
            novaLinha = novaLinha.InsertWithRemove(30, 37, "0".PadLeft(8, '0'));
            switch (ModalidadeDeCobranca)
            {
                case ModalidadeDeBoletoEnum.CobrancaCaucionadaSemQuitacao:
                    novaLinha = novaLinha.InsertWithRemove(73, 75, "300");
                    break;
                case ModalidadeDeBoletoEnum.ScPiTituloRealdeCreditoScQuitacao:
                    novaLinha = novaLinha.InsertWithRemove(73, 75, "100");
                    break;
                case ModalidadeDeBoletoEnum.ConArrecadacaoFebrabanSemQuitacao:
                    novaLinha = novaLinha.InsertWithRemove(73, 75, "200");
                    break;
            }
            // The 11 characters at index 156 are read from the already-modified line. When they
            // convert to zero, columns 151 to 156 are forced to "000000".
            var valorTotItau = novaLinha.Substring(156, 11).To<int>();
        if (valorTotItau == 0)
            {
                var totZero = "000000";
                novaLinha = novaLinha.InsertWithRemove(151, 156, totZero);
            }
            // Columns 289 to 291 are blanked regardless of modality.
            novaLinha = novaLinha.InsertWithRemove(289, 291, " ".PadLeft(3));
            return novaLinha;
        }


        /// <summary>
        /// Parses the same six characters at index 120, with the same 2000-based year, as
        /// ParseDataProcessamento and ParseDataCredito.
        /// </summary>
        internal static DateTime ParseDataEmissao(string linha)
        {
            var dtVenc = linha.Substring(120, 6);
            var ano = dtVenc.Substring(4, 2).To<int>() + 2000;
            var mes = dtVenc.Substring(2, 2).To<int>();
            var dia = dtVenc.Substring(0, 2).To<int>();
            DateTime dtVencimento = new DateTime(ano, mes, dia);
            return dtVencimento;
        }


        /// <summary>
        /// Reads a full four-digit-year ddMMyyyy date at index 77, the same columns
        /// FormatarLinhaDetalheCobranca copies into dataVenctoP.
        /// </summary>
        internal static DateTime ParseDataVencimentoAno(string linha)
        {
            var vctoStr = linha.Substring(77, 8);
            var ano = vctoStr.Substring(4, 4).To<int>();
            var mes = vctoStr.Substring(2, 2).To<int>();
            var dia = vctoStr.Substring(0, 2).To<int>();
            DateTime dtVencimento = new DateTime(ano, mes, dia);
            return dtVencimento;
        }


        /// <summary>
        /// Same layout as ParseDataEmissao: ddMMyy at index 120 with 2000 added to the year.
        /// </summary>
        internal static DateTime ParseDataCredito(string linha)
        {
            var dtCredito = linha.Substring(120, 6);
            var ano = dtCredito.Substring(4, 2).To<int>() + 2000;
            var mes = dtCredito.Substring(2, 2).To<int>();
            var dia = dtCredito.Substring(0, 2).To<int>();
            DateTime dataCredito = new DateTime(ano, mes, dia);
            return dataCredito;
        }


        /// <summary>
        /// Builds a new line field by field. The widths passed add up to 13 + 1 + 1 + 2 + 1 + 2 +
        /// 140 + 2 + 78 = 240. The first 13 characters and the two at index 15 are copied from the
        /// source. Column 14 becomes "S", and the 50 characters at index 19 are placed into a
        /// 140-wide field.
        /// </summary>
        private string FormatarLinhaSegmentoY(string linhaSegmentoY)
        {
            var novaLinha = string.Empty;
            AdicionarCampoNaNovaLinha(ref novaLinha, linhaSegmentoY.Substring(0, 13), 13, false, ' ', false);
            AdicionarCampoNaNovaLinha(ref novaLinha, "S", 1, false, ' ', false);
            AdicionarCampoNaNovaLinha(ref novaLinha, " ", 1, false, ' ', false);
            AdicionarCampoNaNovaLinha(ref novaLinha, linhaSegmentoY.Substring(15, 2), 2, false, ' ', false);
            AdicionarCampoNaNovaLinha(ref novaLinha, "8", 1, false, ' ', false);
            AdicionarCampoNaNovaLinha(ref novaLinha, "0", 2, false, '0'.To<char>(), false);
            AdicionarCampoNaNovaLinha(ref novaLinha, linhaSegmentoY.Substring(19, 50), 140, false, ' ', false);
            AdicionarCampoNaNovaLinha(ref novaLinha, "0", 2, false, '0'.To<char>(), false);
            AdicionarCampoNaNovaLinha(ref novaLinha, " ", 78, false, ' ', false);
            // The accumulated line is passed back in with a width of 240, the same total as the
            // fields added before it.
            AdicionarCampoNaNovaLinha(ref novaLinha, novaLinha, 240, true, ' ', false);
            return novaLinha;
        }
    }
}
