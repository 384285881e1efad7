/*
 * Applies bank- and layout-specific corrections to a remittance file that has already been written
 * to disk. CorrigirArquivosQuandoNecessario chooses the corrections from the account's bank
 * number, its layout strings and this class's flags. Each correction reads every line of the file,
 * rewrites fixed character ranges and writes the file back, so each one sees the previous one's
 * output and the call order matters. Detail records are matched to DocumentosCobranca through a
 * running counter, so the file's detail records must match the documents one to one and in the
 * same order.
 */
namespace MeldeVel.Infra.Arquivos.Cobrebem.ContasCorrentes;

using CobreBemX;

using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Tipos.Extensoes;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

public partial class ContaCorrenteCobrancaCobrebem : IContaCorrenteCobrancaCobrebem
{
    /// <summary>
    /// Runs the corrections in sequence on the file at nomeELocalDoArquivo, one bank block after
    /// another. A file can pass through more than one block, for example the Bradesco switch and
    /// then the Bradesco version fix at the end. The correspondent-bank calls after the Bradesco
    /// block run for every bank; the Fibra one shown here checks its own bank and layout and
    /// returns otherwise.
    /// </summary>
    private void CorrigirArquivosQuandoNecessario(string nomeELocalDoArquivo)
    {
        IContaCorrente contaCorrente = ContaCorrente;
        // The return write-off code is only written when it is nonzero. It goes in as the enum's
        // integer value, formatted with the invariant culture so the digits do not depend on the
        // machine's locale.
        if (contaCorrente.ArquivoRemessa.Layout == LayoutRemessaFebraban240 && CodigoDeBaixaNoRetorno != 0)
            AtualizarCodigoDeBaixaRetornoArquivoFebraban240(nomeELocalDoArquivo, CodigoDeBaixaNoRetorno.To<int>().ToString(CultureInfo.InvariantCulture));

        if (EhBancoDoBrasil(contaCorrente.NumeroBanco))
        {
            switch (contaCorrente.ArquivoRemessa.Layout)
            {
                // The BB Febraban 240 steps run in this order, and the 2019 layout update comes
                // last. It recomputes the lot and file trailer counts from the lines present when
                // it runs, so it has to follow any step that adds or drops lines.
                case LayoutRemessaFebraban240:
                    if (NaoCobrarMulta)
                        CorrigirCodigoDeMultaDoBancoDoBrasilFebraban240(nomeELocalDoArquivo);

                    RemoverConteudoDoCampoExcusivoFebraban208A240HeaderDoLote(nomeELocalDoArquivo);
                    CorrigeArquivoBancoDoBrasilTrocaSegmentoYPorSegmentoSOuRemoveY(nomeELocalDoArquivo);

                    // The comma is removed from the discount fields before the
                    // per-day-of-anticipation adjustment moves discount data into segment P.
                    if (HabilitarDescontoAvancado)
                    {
                        RemoverVirgulaDoBancoDoBrasilDescontoQuandoHouver(nomeELocalDoArquivo);
                        if (DescontoPorDiaDeAntecipacao)
                        {
                            CorrigeArquivoBancoDoBrasilAjustarDescontoPorAntecipacaoParaSegmentoP(nomeELocalDoArquivo);
                        }
                    }

                    // This step also returns early unless LayoutDeCobranca is Febraban 240, so
                    // both that value and the account's layout must match for the trailers to be
                    // updated.
                    AtualizarLayoutDoArquivoCompativelComLayout2019DoBancoDoBrasil(nomeELocalDoArquivo);
                    break;

                // CBR641 takes the prefix removal on every run; the discount fixes only run with
                // advanced discount enabled.
                case LayoutCbr641:
                    CorrigirRemoverPrefixoDeTituloBancoDoBrasilCbr641(contaCorrente, nomeELocalDoArquivo);

                    if (HabilitarDescontoAvancado)
                    {
                        CorrigirZerarDataDescontoQuandoNaoHouverValorDescontoBancoDoBrasil(nomeELocalDoArquivo);
                        if (DescontoPorDiaDeAntecipacao)
                            CorrigirArquivoBancoDoBrasilCbr641AjustarDescontoPorDiaDeAntecipacao(nomeELocalDoArquivo, contaCorrente);
                    }
                    break;
            }
        }

        if (EhBancoCitiBank(contaCorrente.NumeroBanco))
        {
            if (contaCorrente.ArquivoRemessa.Layout == LayoutRemessaCnab400)
                AlterarArquivoParaBancoCitiBankCnab400(nomeELocalDoArquivo);
        }

        //Modalidade de cobrança Santander
        if (EhBancoSantander(contaCorrente.NumeroBanco))
        {
            if (contaCorrente.ArquivoRemessa.Layout == LayoutRemessaFebraban240)
            {
                // The monthly-rate interest code is only rewritten for Febraban 240; the Santander
                // portfolio steps below run for any layout.
                if (CodigoDoJurosDeMora)
                    AlteraCodigoJurosMorParaTaxaMensalSantanderFebraban240(nomeELocalDoArquivo);
            }

            // Both "new collection" portfolio codes get the same registration fix. Escritural
            // modality and the percentage fine code are then applied on top of it.
            if (contaCorrente.CodigoCarteira.Equals(CodigoCarteiraCobrNova) || contaCorrente.CodigoCarteira.Equals(CodigoCarteiraCobNova))
            {
                AtualizaFormaDeCadastramentoDoTipoParaCobrancaNovaSantader(nomeELocalDoArquivo);

                if (ModalidadeDeCobranca == ModalidadeDeBoletoEnum.ModalidadeEscritural)
                    SetTipoCobrancaNormalParaSantanderFebraban240(nomeELocalDoArquivo);

                if (CodigoDaMulta)
                    AlteraCodigoDaMultaParaPercentualSantanderFebraban240(nomeELocalDoArquivo);
            }

            if (contaCorrente.CodigoCarteira.Equals(CodigoCarteiraEcr))
            {
                AtualizarCampoNrDocumentoSantanderFebraban240CarteiraEcr(nomeELocalDoArquivo);
            }

            switch (contaCorrente.ArquivoRemessa.Layout)
            {
                case LayoutRemessaFebraban240:
                    if (NaoCobrarMulta)
                        CorrigrCodigoDeMultaDoSantanderFebraban240(nomeELocalDoArquivo);
                    // BDP documents get a different boleto code in the CNAB 240 file.
                    if (EspecieDeDocumento == EspecieDeDocumentoBdp)
                        CorrigirCodigoDeBoletoDePropostaSantanderCnab240(nomeELocalDoArquivo);

                    // Optional segments are removed only when AcaoRemessa is one of the codes
                    // listed in EhParaRemoverSegmentosOpcionaisSantander240.
                    if (EhParaRemoverSegmentosOpcionaisSantander240())
                    {
                        RemoverSegmentoReQdoArquivoQuandoForOcorenciaDeBaixaOuAlteracaoVencimento(nomeELocalDoArquivo);
                    }
                    // A business-day protest needs a positive day count; with zero days nothing is
                    // changed.
                    if (ProtestarEmDiasUteis && ProtestarEmDias > 0)
                    {
                        AlterarArquivoCobrancaSantaderCnab240ParaEnviarProtestoDiaUtil(nomeELocalDoArquivo);
                    }

                    // These three always run for Santander Febraban 240. The advanced-discount
                    // step writes zeros into segment R positions 42 to 65, and the step after it
                    // overwrites that range with spaces, so swapping them would leave zeros in the
                    // file.
                    AlterarRemessaBancoSantanderSegmentoPPosicao61e62PreencherComBrancos(nomeELocalDoArquivo);
                    AlterarRemessaBancoSantanderDescontoAvancacoApartirDoSegmentoP(nomeELocalDoArquivo);
                    AlterarRemessaBancoSantanderRemoverZerosPosicao42a65SegmentoR(nomeELocalDoArquivo);
                    break;
                case LayoutRemessaCnab400:
                    // The fine date is adjusted for every CNAB400 file. The per-day discount only
                    // applies when both advanced discount and per-day anticipation are on.
                    AjustaInformacaoDataDaMultaSantanderCnab400(contaCorrente, nomeELocalDoArquivo);
                    if (HabilitarDescontoAvancado && DescontoPorDiaDeAntecipacao)
                    {
                        AjustaInformacaoDescontoPorDiaAntecipacaoSantanderCnab400(nomeELocalDoArquivo);
                    }
                    break;
            }
            //retira caracter especial nessarios no layout do santader
            RemoverCaractereEspecialLiteralCobrancaSantander(nomeELocalDoArquivo);
        }

        // Banrisul gets its three corrections whatever the layout.
        if (EhBancoBanrisul(contaCorrente.NumeroBanco))
        {
            CorrigirCodigoDeJurosDoBancoBanrisul(nomeELocalDoArquivo);
            CorrigirTipoDeDocumentoDoBancoBanrisul(nomeELocalDoArquivo);
            CorrigirIdentificadorDoTituloDoBancoBanrisul(nomeELocalDoArquivo);
        }

        if (EhBancoCaixa(contaCorrente.NumeroBanco))
        {
            switch (contaCorrente.ArquivoRemessa.Layout)
            {
                case LayoutSigcb240:
                    CorrigirInformacaoBancoCorrespondenteCaixa(nomeELocalDoArquivo);
                    CorrigirInformacaoCodigoBaixaDevolucaoCaixa(nomeELocalDoArquivo);
                    CorrigirInformacaoCodigoDeEnvioDeBoletoCaixa(nomeELocalDoArquivo);
                    CorrigirInformacaoFormaDeCadastramentoCaixa(nomeELocalDoArquivo);
                    AjustaInformacaoDataDaMultaENumeroDeControleCaixaCnab240(nomeELocalDoArquivo);
                    break;
                // SIGCB400 is matched with a literal string, unlike the other cases, which use
                // constants.
                case "SIGCB400":

                    CaixaSigcb400AjustaInformacaoDataDaMultaCaixa(nomeELocalDoArquivo);
                    CaixaSigcb400AjustaInformacaoDiasParaBaixaDevolucaoTipoInstrucao3(nomeELocalDoArquivo);
                    break;
            }
        }

        if (EhBancoVotorantim(contaCorrente.NumeroBanco))
        {
            if (contaCorrente.ArquivoRemessa.Layout == LayoutRemessaCnab400)
            {
                AjustaInformacaoDataDescontoBancoVotorantim(nomeELocalDoArquivo);
            }
        }

        if (EhBancoItau(contaCorrente.NumeroBanco))
        {
            // Itaú switches on the account's own layout, trimmed and upper-cased. Bradesco and
            // Tornevio use LayoutDeCobranca instead.
            switch (contaCorrente.ArquivoRemessa.Layout.Trim().ToUpper())
            {
                case LayoutRemessaFebraban240:    //FEBRABA240
                    ItauCorrigirInformacaoMultaSegmentoRFebraban240(nomeELocalDoArquivo);
                    // The Itaú write-off and return fix runs only for the BaixarDevolver choice.
                    if (CodigoDeBaixaNoRetorno == CodigoDeBaixaNoRetornoEnum.BaixarDevolver)
                        CorrigirInformacaoCodigoBaixaDevolucaoItauFebraban240(nomeELocalDoArquivo);
                    // The ABC adjustment runs when ABC is the configured correspondent or when the
                    // account's own bank number is ABC.
                    if (CorrespondenteBancarioEnum == CorrespondenteBancarioEnum.BancoAbc || EhBancoAbc(ContaCorrente.NumeroBanco))
                        BancoAbcCorespondenteItauAjustaArquivoFebraban240(nomeELocalDoArquivo);
                    break;

                case LayoutRemessaCnab400:
                    RemoverVirgulaNoCampoDescontoDaRemessaCnab400BancoItau(nomeELocalDoArquivo);

                    // The extra Itaú CNAB400 records are added after the comma removal, each under
                    // its own flag.
                    if (CorrespondenteBancarioEnum == CorrespondenteBancarioEnum.BancoDyCoval)
                    {
                        BancoDycovalCorrespondenteItauAdicionaRegistroTipo4Nfe(nomeELocalDoArquivo);
                    }

                    if (MensagemDeMulta && Multa > 0)
                    {
                        AdicionarRegistroTipo2OpcionalDeMultaCnab400Itau(nomeELocalDoArquivo);
                    }
                    if (PermtirGerarBoletoEmMoedaEstrangeira) // ajuste especifico para layout em dolar
                    {
                        CorrigirCasasDecimaisCampoQuantidadeMoedaCnab400Itau(nomeELocalDoArquivo);
                    }
                    // Both custom messages are only added for a plain remittance, where
                    // AcaoRemessa equals AcaoDaRemessa01Remessa.
                    if (GerarRemessaMensagemCustomizadaItauNfse && AcaoRemessa == AcaoDaRemessa01Remessa)
                    {
                        ItauAdicionaMensagemNaRemessaParaGeracaoDoBoletoCustomizadoModeloComNfse(nomeELocalDoArquivo);
                    }
                    if (GerarMensagem7FrenteBoleto && AcaoRemessa == AcaoDaRemessa01Remessa)
                    {
                        ItauAdicionarMensagem7NaRemessaParaFrenteDoBoleto(nomeELocalDoArquivo, contaCorrente);
                    }
                    break;
            }
        }

        if (EhBancoBradesco(contaCorrente.NumeroBanco))
        {
            // Trim and ToUpper make the match ignore surrounding spaces and letter case in
            // LayoutDeCobranca.
            switch (LayoutDeCobranca.Trim().ToUpper())
            {
                case LayoutRemessaFebraban240:    //FEBRABA240
                    AlterarArquivoParaLayoutCnab240Bradesco(nomeELocalDoArquivo);
                    break;

                case LayoutRemessaCnab400:    //CNAB400
                    AlterarArquivoParaLayoutCnab400BradescoEnviarNossoNumeroRemessa(nomeELocalDoArquivo);
                    if (DescontoPorDiaDeAntecipacao)
                        AlterarArquivoParaLayoutCnab400BradescoDescontoPorDiaDeAtencipacao(nomeELocalDoArquivo, contaCorrente);
                    break;
            }
        }

        // These correspondent-bank adjustments run in this fixed order for every account, after
        // the per-bank blocks above.
        AlterarArquivoParaOBancoSifraCorrespondenteBradesco(contaCorrente, nomeELocalDoArquivo);
        AlterarArquivoParaOBancoFDicCorrespondenteBradesco(contaCorrente, nomeELocalDoArquivo);
        AlterarArquivoParaOBancoLsInterBancoCorrespondenteBradesco(contaCorrente, nomeELocalDoArquivo);
        AlterarArquivoParaOBancoNaFomentoMercantilBancoCorrespondenteBradesco(contaCorrente, nomeELocalDoArquivo);
        AlterarArquivoParaOBancoIxmevikBancoCorrespondenteBradesco(contaCorrente, nomeELocalDoArquivo);
        AlterarArquivoParaOBancoDaycovalBancoCorrespondenteItau(contaCorrente, nomeELocalDoArquivo);
        AlterarArquivoParaIncluirChaveDeNfeParaBancoObmelorCorrespondenteBradesco(contaCorrente, nomeELocalDoArquivo);
        AlterarArquivoParaIncluirDadosDeMultaParaBancoIxmevikCorrespondenteItau(contaCorrente, nomeELocalDoArquivo);
        AlterarArquivoParaIncluirChaveDeNfeParaOBancoParaSaCorrespondenteBradesco(contaCorrente, nomeELocalDoArquivo);
        AlterarArquivoParaLayoutBancoPaulistaCorrespondenteBradesco(contaCorrente, nomeELocalDoArquivo);
        AlterarArquivoParaLayoutBancoPineCorrespondenteBradesco(contaCorrente, nomeELocalDoArquivo);
        AlterarArquivoParaLayoutBancoCcb(contaCorrente, nomeELocalDoArquivo);
        AlterarArquivoParaLayoutBancoIndusval(contaCorrente, nomeELocalDoArquivo);
        AlterarArquivoParaLayoutBancoTokioMitsubshiCorrespondenteBradesco(contaCorrente, nomeELocalDoArquivo);
        AlterarArquivoParaLayoutCnab400BancoUniprimeCorrespondenteBradesco(contaCorrente, nomeELocalDoArquivo);
        AlterarArquivoParaLayoutCnab240BancoUniprimeCorrespondenteBradesco(contaCorrente, nomeELocalDoArquivo);
        AlterarArquivoParaBancoDycovalCorrespondenteBradescoAdicionaRegistroTipo4Nfe(contaCorrente, nomeELocalDoArquivo);
        AlterarArquivoParaLayoutCnab400BancoSicredi(contaCorrente, nomeELocalDoArquivo);
        AlterarArquivoParaLayoutCnab400BancoDycoval(contaCorrente, nomeELocalDoArquivo);
        AlterarArquivoParaLayoutCnab400BancoIxmevikCorrespondenteSantader(contaCorrente, nomeELocalDoArquivo);
        AlterarArquivoParaLayoutCnab400BancoRnxFDicCorrespondenteBradesco(contaCorrente, nomeELocalDoArquivo);
        AlterarArquivoParaLayoutCnab400BancoIndustrial(contaCorrente, nomeELocalDoArquivo);
        AlterarArquivoParaLayoutCnab400BancoBbmCorrespondenteBradesco(contaCorrente, nomeELocalDoArquivo);
        AlterarArquivoParaLayoutCnab400BancoApoioSecuritizadoraCorrespondenteBradesco(contaCorrente, nomeELocalDoArquivo);
        AlterarArquivoParaLayoutCnab444BancoQuataInvestimentoCorrespondenteBradesco(contaCorrente, nomeELocalDoArquivo);
        AlterarArquivoParaLayoutCnab400BancoFibra(contaCorrente, nomeELocalDoArquivo);

        if (EhBancoSafra(contaCorrente.NumeroBanco))
        {
            // A blank or whitespace-only instruction code counts as absent, so either non-blank
            // code is enough to add the instruction types.
            if (!string.IsNullOrEmpty(CodigoDeInstrucao1?.Trim()) || !string.IsNullOrEmpty(CodigoDeInstrucao2?.Trim()))
            {
                SafraAdicionarTipoDeInstrucao1ETipoDeInstrucao2SenecessarioCnab400(nomeELocalDoArquivo);
            }
            // Instruction 16 can sit in either slot, and the fine date is only added when a fine
            // is set.
            if (((CodigoDeInstrucao1 != null && CodigoDeInstrucao1.Equals(Codigo16ParaInstrucao1BancoSafra)) ||
                (CodigoDeInstrucao2 != null && CodigoDeInstrucao2.Equals(Codigo16ParaInstrucao1BancoSafra))) && Multa > 0)
            {
                SafraAdicionarDataParaCobrancaDeMultaParaoTipoDeInstrucao16(nomeELocalDoArquivo);
            }
        }

        if (EhBancoTornevio(contaCorrente.NumeroBanco))
        {
            CorrigirErroCnpfCpfQuandoForTornevio(nomeELocalDoArquivo);
            // These comparisons trim the value but, unlike the Bradesco switch, keep letter case,
            // so a lower-case layout name matches neither branch.
            if (LayoutDeCobranca.Trim().Equals(LayoutCbr641))
            {
                // The bank-generated nosso número is only added for actions other than a plain
                // remittance. The account number update runs for every CBR641 file.
                if (AcaoRemessa != AcaoDaRemessa01Remessa && BancoGeraNossoNumero) TornevioAdicionaNossoNumeroNoTitulo(nomeELocalDoArquivo);
                TornevioAtualizarContaCorrenteNoTitulo(nomeELocalDoArquivo);
            }
            else if (LayoutDeCobranca.Trim().Equals(LayoutRemessaFebraban240))
            {
                TornevioCorrigirCadastramentoDataJurosMoraCodigoProtestoParcelaDaNota(contaCorrente, nomeELocalDoArquivo);

                if (CodigoDoJurosDeMora)
                {
                    CorrigirCodigoDeJurosParaMensalBancoTornevio240(nomeELocalDoArquivo);
                }
            }
        }

        // The Bradesco Febraban 240 version fix runs after every other correction, including the
        // correspondent-bank ones.
        if (EhBancoBradesco(contaCorrente.NumeroBanco) && LayoutDeCobranca.Trim().Equals(LayoutRemessaFebraban240))
        {
            CorrigirVersaoLayoutArquivoFebraban240Bradesco(nomeELocalDoArquivo);
        }
    }
    /// <summary>
    /// True when AcaoRemessa is "02", "05", "06", "10" or the value of CarteiraCodigo09. Any other
    /// action keeps the optional R and Q segments.
    /// </summary>
    private bool EhParaRemoverSegmentosOpcionaisSantander240()
    {
        var otrosCartoesLarga = new List<string> { "02", "06", CarteiraCodigo09, "05", "10" };
        return otrosCartoesLarga.Contains(AcaoRemessa);
    }

    /// <summary>
    /// Rewrites a Santander CNAB400 file for per-day-of-anticipation discount. Each detail record
    /// that has a second discount gets a date and value, and every other line is copied unchanged.
    /// The guard repeats the caller's condition so the method is a no-op when called on its own.
    /// </summary>
    private void AjustaInformacaoDescontoPorDiaAntecipacaoSantanderCnab400(string nomeDoArquivo)
    {
        if (!DescontoPorDiaDeAntecipacao)
        {
            return;
        }
        var arquivoGerado = File.ReadAllLines(nomeDoArquivo);
        var sb = new List<string>();

        var sequenciaDetalhe = 0;

        foreach (var linha in arquivoGerado)
        {
            var tipoRegistro = linha[0];
            var detalhe = '1' == tipoRegistro;

            // In the header record the eight characters from 12 to 19 are replaced by COBRANCA,
            // which fills that inclusive range exactly.
            if ('0' == tipoRegistro)
            {
                var mensagemCobranca = linha.InsertWithRemove(12, 19, "COBRANCA");
                sb.Add(mensagemCobranca);
                continue;
            }

            if (!detalhe)
            {
                sb.Add(linha);
                continue;
            }
            // Only detail records advance the counter, so the nth detail line is paired with the
            // nth document.
            var documentoCobranca = DocumentosCobranca[sequenciaDetalhe];
            sequenciaDetalhe++;
            string valor2 = string.Empty;
            // If more than one field is named ValorDesconto2, the last one wins. Both commas and
            // dots are removed, so "12,50" becomes "1250".
            foreach (var campo in documentoCobranca.MeusCampos)
            {
                if (campo.Nome == "ValorDesconto2")
                    valor2 =
                        campo.Valor?.ToString()?.RemoveCharacter(",.", "");
            }
            // A document without a second discount keeps its line unchanged.
            if (string.IsNullOrEmpty(valor2))
            {
                sb.Add(linha);
                continue;
            }
            // The date returned by ParseDateFromLine is written as six digits, ddMMyy, at 174 to
            // 179.
            var dataPedidoLiquidacaoCampoMaisAntigo = ParseDateFromLine(linha);
            var linhaComDataAtualizada = linha.InsertWithRemove(174, 179,
                dataPedidoLiquidacaoCampoMaisAntigo.ToString("ddMMyy"));
            // The value is left-padded to 13 digits: "1250" becomes "0000000001250" at 180 to 192.
            linhaComDataAtualizada = linhaComDataAtualizada.InsertWithRemove(180, 192, valor2.PadLeft(13, '0'));
            sb.Add(linhaComDataAtualizada);
        }
        File.WriteAllLines(nomeDoArquivo, sb);
    }

    /// <summary>
    /// Only for Fibra accounts whose LayoutDeCobranca is CNAB400. Each detail record gets fine data
    /// and an emission type, is kept with its type 2 record, and may be followed by a new type 4
    /// fiscal-note record. All lines are renumbered at the end.
    /// </summary>
    private void AlterarArquivoParaLayoutCnab400BancoFibra(IContaCorrente conta, string nomeDoArquivo)
    {
        var precisaAlterarOArquivo = EhBancoFibra(conta.NumeroBanco) &&
                                     LayoutDeCobranca == LayoutRemessaCnab400;
        if (!precisaAlterarOArquivo) return;

        var arquivoGerado = File.ReadAllLines(nomeDoArquivo);
        var sb = new List<string>();
        var sequenciaDetalhe = 0;
        for (int i = 0; i < arquivoGerado.Length; i++)
        {
            var linha = arquivoGerado[i];
            var tipoRegistro = linha.Substring(0, 1);
            var detalhe = tipoRegistro == "1";
            if (!detalhe)
            {
                sb.Add(linha);
                continue;
            }
            var doc = DocumentosCobranca[sequenciaDetalhe];

            // Without a fine, the 16-character fine block is all zeros.
            var infoMulta = "0"
                .PadLeft(16, '0');
            // The block is one type digit (2 for percentage, 1 for amount), 13 value digits and a
            // two-digit day. A 2.5% fine applied after day 1 gives "2" + "0000000025000" + "01",
            // which is 16 characters.
            if (Multa > 0)
            {
                var tipoMulta = MultaEmPercentual ? "2" : "1";
                var dia = AplicarMultaAposDiaDoVencimento.ToString("00");
                // A percentage is written with four decimals and its separators removed, so 2.5
                // becomes "2.5000" and then "25000". A fixed fine is the amount ValorMultaAtraso:
                // 3.00 becomes "300" and is padded to 13 digits. N2 and N4 follow the current
                // culture, so both the decimal mark and any group separator are stripped.
                var valorMulta = MultaEmPercentual
                    ? doc.PercentualMultaAtraso.ToString("N4").RemoveCharacter(".,", "")
                    : doc.ValorMultaAtraso.ToString("N2").RemoveCharacter(".,", "");
                valorMulta = valorMulta.PadLeft(13, '0');
                infoMulta = tipoMulta +
                            valorMulta +
                            dia;
            }
            sequenciaDetalhe++;
            // An 'R' in the emission-type character becomes "1" and any other value becomes "2".
            // It is written back at 394, the same character read through index 393.
            var tipoDeEmissaoCobrancaArquivo = linha[393].ToString();
            tipoDeEmissaoCobrancaArquivo = tipoDeEmissaoCobrancaArquivo == "R" ? "1" : "2";
            var linhaComInfoDeMultaDoTituito =
                linha.InsertWithRemove(90, 105, infoMulta)
                    .InsertWithRemove(394, 394, tipoDeEmissaoCobrancaArquivo);
            sb.Add(linhaComInfoDeMultaDoTituito);
            // Look ahead one line. A type 2 record right after the detail is copied now and
            // skipped by the loop's increment; otherwise i is stepped back so the next line is
            // processed normally.
            i++;
            var haMaisLinhas = i < arquivoGerado.Length && arquivoGerado[i].Substring(0, 1) == "2";
            if (haMaisLinhas)
            {
                linha = arquivoGerado[i];
                sb.Add(linha);
            }
            else
            {
                i--;
            }

            // Only the first fiscal note of the document is used. Its type 4 record is built on
            // 400 spaces with the note number, value, issue date (ddMMyyyy) and the key
            // left-padded to 44 digits at 38 to 81.
            var primeiraNota = doc.NotasFiscais.FirstOrDefault();
            if (primeiraNota != null)
            {
                var linhaNotas = new string(' ', 400);
                linhaNotas = linhaNotas.InsertWithRemove(1, 1, "4");
                linhaNotas = linhaNotas.InsertWithRemove(2, 16, primeiraNota.Numero.AddSpaceWhite(15));
                linhaNotas = linhaNotas.InsertWithRemove(17, 29, primeiraNota.ValorNota.ToString("N2")
                    .RemovaSimbolos()
                    .AddZerosTheLeft(13)
                );
                linhaNotas = linhaNotas.InsertWithRemove(30, 37, primeiraNota.DataEmissao.ToString("ddMMyyyy"));
                linhaNotas = linhaNotas.InsertWithRemove(38, 81, primeiraNota.Chave.AddZerosTheLeft(44));
                sb.Add(linhaNotas);
            }
        }
        // Inserted note records shift every later line, so all lines, header and trailer included,
        // get a new six-digit sequence at 395 to 400, starting at 000001.
        int indiceLinha = 0;
        var renumeracaoDasLinhas = new List<string>();
        sb.ForEach(l =>
        {
            indiceLinha++;
            var linhaComIndiceAtualizado =
                l.InsertWithRemove(395, 400, indiceLinha.ToString().AddZerosTheLeft(6));
            renumeracaoDasLinhas.Add(linhaComIndiceAtualizado);
        });
        File.WriteAllLines(nomeDoArquivo, renumeracaoDasLinhas);
    }

    /// <summary>
    /// Brings a Banco do Brasil Febraban 240 file in line with the 2019 layout. It zero-fills or
    /// clears ranges in the records matched by prefix, then rewrites the record counts in the lot
    /// and file trailers.
    /// </summary>
    private void AtualizarLayoutDoArquivoCompativelComLayout2019DoBancoDoBrasil(string nomeDoArquivo)
    {
        if (LayoutDeCobranca != LayoutRemessaFebraban240) return;

        var arquivoGerado = File.ReadAllLines(nomeDoArquivo);
        var sb = new List<string>();

        for (int i = 0; i < arquivoGerado.Length; i++) //Laco das linhas do Arquivo Gerado
        {
            var linha = arquivoGerado[i];
            // Character index 13 is the segment code, so 'R' marks an R segment.
            var detalheR = 'R' == linha[13];

            var linhaAntDados = linha;
            // The prefixes compare bank 001 followed by lot and record type digits, and each
            // prefix picks one kind of record.
            var headerDoLote = linhaAntDados.StartsWith("00100000");
            var trailerDoLote = linhaAntDados.StartsWith("00100011R");

            if (headerDoLote)
            {
                linhaAntDados = ZeroFillRange164(linhaAntDados);
            }

            if (trailerDoLote)
            {
                linhaAntDados = ZeroFillBankField(linhaAntDados);
            }

            if (detalheR)
            {
                linhaAntDados = ClearOptionalFields(linhaAntDados);
            }

            if (linha.StartsWith("00100015"))
            {
                // Counts the lines already kept whose prefix matches lot 0001, plus one for this
                // trailer. A lot header and three detail segments give 4 + 1 = 5, written at 18 to
                // 23.
                var quantidadeDeDetalhes = sb.Count(x => x.StartsWith("0010001")) + 1;
                linhaAntDados = linhaAntDados.InsertWithRemove(18, 23, quantidadeDeDetalhes.ToString("000000"));
            }

            // The count is taken from lines already added, so the file trailer must be the last
            // line. With six earlier lines it writes 000007 at 24 to 29.
            if (linha.StartsWith("00199999"))
            {
                var quantidadeDeLinhas = sb.Count + 1; // +1 é o Trailler de Arquivo!
                linhaAntDados = linhaAntDados.InsertWithRemove(24, 29, quantidadeDeLinhas.ToString("000000"));
            }
            sb.Add(linhaAntDados);
        }

        File.WriteAllLines(nomeDoArquivo, sb);
    }

    /// <summary>
    /// For actions other than a plain remittance, each CNAB400 detail record gets its document's
    /// nosso número through InsertOurNumber. Header, trailer and other records are copied
    /// unchanged.
    /// </summary>
    private void AlterarArquivoParaLayoutCnab400BradescoEnviarNossoNumeroRemessa(string nomeDoArquivo)
    {
        var arquivoGerado = File.ReadAllLines(nomeDoArquivo);
        var sb = new List<string>();
        var sequenciaDetalhes = 0;
        for (int i = 0; i < arquivoGerado.Length; i++)
        {
            var linha = arquivoGerado[i];
            var codigoDoRegistro = linha[0];
            var detalhe = '1' == codigoDoRegistro;

            if (detalhe)
            {
                // In a plain remittance every detail is copied unchanged and the counter is not
                // used.
                if (AcaoRemessa == AcaoDaRemessa01Remessa)
                {
                    sb.Add(linha);
                    continue;
                }
                var documento = DocumentosCobranca[sequenciaDetalhes];
                linha = InsertOurNumber(linha, documento);
                sequenciaDetalhes++;
            }
            sb.Add(linha);
        }
        File.WriteAllLines(nomeDoArquivo, sb);
    }
    /// <summary>
    /// Details are paired with conta.DocumentosCobranca, the account's list, rather than this
    /// class's DocumentosCobranca.
    /// </summary>
    private void AlterarArquivoParaLayoutCnab400BradescoDescontoPorDiaDeAtencipacao(string nomeDoArquivo, IContaCorrente conta)
    {
        var arquivoGerado = File.ReadAllLines(nomeDoArquivo);
        var sb = new List<string>();
        var sequenciaDetalhes = 0;
        for (int i = 0; i < arquivoGerado.Length; i++)
        {
            var linha = arquivoGerado[i];
            var codigoDoRegistro = linha[0];
            var detalheRegistroTitulo = '1' == codigoDoRegistro;
            var registroCorrespondenteCompensacao = '2' == codigoDoRegistro;

            if (detalheRegistroTitulo)
            {
                var documento = conta.DocumentosCobranca[sequenciaDetalhes];
                linha = InsertSecondDiscountValue(linha, documento);
                sequenciaDetalhes++;
            }

            // Type 2 records get 38 zeros at 322 to 359, whatever was there before.
            if (registroCorrespondenteCompensacao)
            {
                linha = linha.InsertWithRemove(322, 359, '0'.ToString().PadLeft(38, '0'));
            }

            sb.Add(linha);
        }
        File.WriteAllLines(nomeDoArquivo, sb);
    }

    /// <summary>
    /// In CBR641 the title detail record starts with '7'. Each one, in order, takes its document's
    /// second discount through InsertSecondDiscountWithPadding.
    /// </summary>
    private void CorrigirArquivoBancoDoBrasilCbr641AjustarDescontoPorDiaDeAntecipacao(string nomeDoArquivo, IContaCorrente conta)
    {
        var arquivoGerado = File.ReadAllLines(nomeDoArquivo);
        var sb = new List<string>();
        var sequenciaDetalhes = 0;
        for (int i = 0; i < arquivoGerado.Length; i++)
        {
            var linha = arquivoGerado[i];
            var codigoDoRegistro = linha[0];
            var detalheRegistroTitulo = '7' == codigoDoRegistro;

            if (detalheRegistroTitulo)
            {
                var documento = conta.DocumentosCobranca[sequenciaDetalhes];
                linha = InsertSecondDiscountWithPadding(linha, documento);
                sequenciaDetalhes++;
            }
            sb.Add(linha);
        }
        File.WriteAllLines(nomeDoArquivo, sb);
    }

    private void AlterarRemessaBancoSantanderRemoverZerosPosicao42a65SegmentoR(string nomeDoArquivo)
    {
        //Remove zeros da Direita para esquerda da posição 42 a 65.
        var arquivoGerado = File.ReadAllLines(nomeDoArquivo);
        var sb = new List<string>();
        for (int i = 0; i < arquivoGerado.Length; i++)
        {
            var linha = arquivoGerado[i];
            // A segment R needs 'R' at index 13 and a space right after it.
            var segmentoR = linha[13] == 'R' && linha[14] == ' ';
            if (!segmentoR)
            {
                sb.Add(linha);
                continue;
            }

            // The whole 24-character range becomes spaces, whatever it held.
            linha = linha.InsertWithRemove(42, 65, " ".PadLeft(24, ' '));
            sb.Add(linha);
        }
        File.WriteAllLines(nomeDoArquivo, sb);
    }

    /// <summary>
    /// Moves Santander advanced discounts into the file: the second discount goes into segment P
    /// and the third into segment R. It only runs with advanced discount enabled and
    /// DescontoAvancado1Enum equal to zero.
    /// </summary>
    private void AlterarRemessaBancoSantanderDescontoAvancacoApartirDoSegmentoP(string nomeDoArquivo)
    {
        // The state is filled before the guard and shared across the loop, so an R segment uses
        // whatever the last P segment read into it. Each P must therefore come before its R.
        DescontoAvancadoState descontos = default;
        descontos.ContaCorrente2 = this;
        if (!HabilitarDescontoAvancado || DescontoAvancado1Enum != 0) return;
        var arquivoGerado = File.ReadAllLines(nomeDoArquivo);
        var sb = new List<string>();
        // The per-day code is "3", and the third-discount fields start empty so an R with no
        // discount read stays zeroed.
        descontos.codigoDescontoPorDiaAntecipacao = "3";
        descontos.codigoDesconto3 = "";
        descontos.valorDesconto3 = "";
        descontos.dataDesconto3 = "";
        var sequenciaDetalheP = 0;
        for (int i = 0; i < arquivoGerado.Length; i++)
        {
            var linha = arquivoGerado[i];
            var segmentoP = linha[13] == 'P' && linha[14] == ' ';
            var segmentoR = linha[13] == 'R' && linha[14] == ' ';
            if (!segmentoP && !segmentoR)
            {
                sb.Add(linha);
                continue;
            }

            if (segmentoP)
            {
                var documentoCobranca = DocumentosCobranca[sequenciaDetalheP];
                // A document with a first discount keeps its P line. The counter still advances so
                // the next P maps to the next document.
                if (documentoCobranca.ValorDesconto.To<decimal>() > 0)
                {
                    sb.Add(linha);
                    sequenciaDetalheP++;
                    continue;
                }
                ReadDiscountFields(documentoCobranca, ref descontos);
                if (!string.IsNullOrEmpty(descontos.valorDesconto2))
                {
                    linha = linha.InsertWithRemove(142, 142, descontos.codigoDesconto2);
                    // A date "dd/MM/yyyy" loses its slashes and becomes eight digits at 143 to
                    // 150. A value "1.234,56" becomes "000000000123456" at 151 to 165.
                    linha = linha.InsertWithRemove(143, 150, descontos.dataDesconto2.RemoveCharacter("/", "").PadLeft(8, '0'));
                    linha = linha.InsertWithRemove(151, 165, descontos.valorDesconto2.RemoveCharacter(",.", "").PadLeft(15, '0'));
                }
                sb.Add(linha);
                sequenciaDetalheP++;
            }

            // A P line has already been added, so it skips the R handling below.
            if (!segmentoR)
            {
                continue;
            }
            // Every R segment first has its discount code, date, value and 42 to 65 range zeroed,
            // so no earlier content survives.
            linha = linha.InsertWithRemove(18, 18, "0");
            linha = linha.InsertWithRemove(19, 26, "0".PadLeft(8, '0'));
            linha = linha.InsertWithRemove(27, 41, "0".PadLeft(15, '0'));
            linha = linha.InsertWithRemove(42, 65, "0".PadLeft(24, '0'));
            // The third discount overwrites the zeros only when a value was read.
            if (!string.IsNullOrEmpty(descontos.valorDesconto3))
            {
                linha = linha.InsertWithRemove(18, 18, descontos.codigoDesconto3);
                linha = linha.InsertWithRemove(19, 26, descontos.dataDesconto3.RemoveCharacter("/", "").PadLeft(8, '0'));
                linha = linha.InsertWithRemove(27, 41, descontos.valorDesconto3.RemoveCharacter(",.", "").PadLeft(15, '0'));
            }
            sb.Add(linha);
        }
        File.WriteAllLines(nomeDoArquivo, sb);

    }
}
