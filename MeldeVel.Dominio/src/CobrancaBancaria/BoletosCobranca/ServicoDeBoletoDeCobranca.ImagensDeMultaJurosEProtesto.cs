/*
 * Builds the late-interest, fine and protest instruction messages for a billing document, plus a
 * few related dates and fields. Interest and fine are handled by two methods: one works only when
 * the contract's fine is not a percentage and prices both from the contract rates. The other works
 * only when it is a percentage and prices both from the document's own percentages. Each returns
 * at once in the other's case, so for a given contract only one of them does any work. Every
 * message is appended to documentoDeCobranca.Mensagens with Codigo and Ordem taken from the list's
 * current count, and the matching NaoGerarMensagem flag is set to true once it is added. The
 * remaining helpers add the protest message, resolve which protest instruction applies, move the
 * discount deadline and record the fine start date as a custom field.
 */
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.InstrucoesDeProtesto;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public partial class ServicoDeBoletoDeCobranca : IServicoDeBoletoDeCobranca
    { 
 
        /// <summary>
        /// Adds up to two messages, interest and fine, when the contract expresses the fine as a
        /// value rather than a percentage. Both amounts come from the contract rates applied to
        /// ValorDocumento. Which messages are added depends on the contract's message switches and
        /// on the document's ValorMultaAtraso and ValorJurosDiaAtraso. Only one branch of the final
        /// if/else-if/else chain runs. An interest-only document reaches the last branch, and a
        /// document with neither message returns there without adding anything.
        /// </summary>
        private void AtribuirImagemMultaJurosEmValor(IContaCorrenteCobranca conta, DocumentoCobranca documentoDeCobranca, ContratoBancario contrato)
        {
            // A percentage-based contract is left to AtribuirImagemMultaJurosEmPercentual, so this
            // method leaves the document untouched.
            if (contrato.MultaEmPercentual)
                return ;

            // Bank detection only changes wording: Safra gets a fixed "A partir de" prefix, and
            // Bradesco calls interest "Mora" instead of "Juros".
            var ehSafra = _servicoDeContratoBancario.EhSafra(conta.Banco);
            var ehBradesco = _servicoDeContratoBancario.EhBradesco(conta.Banco);
 
            // The flags are inverted so that true means "do not generate". A contract with
            // MensagemDeMulta off therefore starts with the fine suppressed before any amount is
            // checked.
            documentoDeCobranca.NaoGerarMensagemMulta = !contrato.MensagemDeMulta;
            documentoDeCobranca.NaoGerarMensagemJuros = !contrato.MensagemDeJuros;

            // The start date is the due date plus the contract's day offset. An offset of 0 gives
            // the due date itself.
            var diasDataInicioMulta = contrato.AplicarMultaAposDiaDoVencimento;
            var dataInicioMulta = documentoDeCobranca.DataVencimento.AddDays(diasDataInicioMulta);
            var dataInicioMultaTexto = dataInicioMulta.ToString("dd/MM/yyyy");
            // Only offsets greater than 1 show the actual date. For example, an offset of 3 yields
            // "A partir de " plus the due date + 3 days, while an offset of 0 or 1 yields "Apos o
            // vencimento".
            var dataInicioMultaTextoFormatado = (decimal)contrato.AplicarMultaAposDiaDoVencimento > 1 ? dataInicioMultaTexto : "o vencimento";
            var cobrarMultaAposDiaDo = (decimal)contrato.AplicarMultaAposDiaDoVencimento > 1 ? "A partir de " : "Apos ";

            var diasDataInicioJuros = contrato.AplicarJurosAposDiaDoVencimento;
            var dataInicioJuros = documentoDeCobranca.DataVencimento.AddDays(diasDataInicioJuros);
            var dataInicioJurosTexto = dataInicioJuros.ToString("dd/MM/yyyy");                
            var dataInicioJurosTextoFormatado = (decimal)contrato.AplicarJurosAposDiaDoVencimento > 1 ? dataInicioJurosTexto : "o vencimento";
            var cobrarJurosAposDiaDo = (decimal)contrato.AplicarJurosAposDiaDoVencimento > 1 ? "A partir de " : "Apos ";
             
            // This suffix is appended only to interest texts. Fine texts never carry a per-month
            // or per-day qualifier.
            var meseOuDia = contrato.UsarTaxaJurosMensal ? " ao mês" : " ao dia";
            var tipoJurosPorAtraso = ehBradesco ? "Mora" : "Juros";
  
            // Both messages are created up front with destination and type fixed. Only the ones
            // filled in by the chosen branch are ever added to the document.
            var mensagemComissaoJuros = new Mensagem { DestinoEnum = DestinoMensagenEnum.Cobranca, TipoEnum = TipoMensagemEnum.JurosPorAtraso };
            var mensagemComissaoMulta = new Mensagem { DestinoEnum = DestinoMensagenEnum.Cobranca, TipoEnum = TipoMensagemEnum.MultaPorInadimplencia };

            // Suppression is decided by the document's own value fields. The amounts printed
            // below, however, are computed from contract.Juros and contract.Multa, not from these
            // fields.
            if (documentoDeCobranca.ValorMultaAtraso <= 0)
                documentoDeCobranca.NaoGerarMensagemMulta = true;

            if (documentoDeCobranca.ValorJurosDiaAtraso <= 0)
                documentoDeCobranca.NaoGerarMensagemJuros = true;

            // The contract rates are percentages of the document value. For example, Juros 2 on
            // ValorDocumento 150.00 gives 3.00, and Multa 10 gives 15.00. decimal.Round with two
            // places uses banker's rounding, so 0.125 becomes 0.12.
            var valorComissaoJuros = decimal.Round(contrato.Juros / 100 * documentoDeCobranca.ValorDocumento, 2);
            var valorComissaoMulta = decimal.Round(contrato.Multa / 100 * documentoDeCobranca.ValorDocumento, 2);

            // Both messages survive suppression. The interest message is added first, so it
            // receives the lower Codigo and Ordem.
            if (!documentoDeCobranca.NaoGerarMensagemMulta && !documentoDeCobranca.NaoGerarMensagemJuros)
            {   
                var descricaoMensagemDeJurosLayoutCaixaEconomica = $"<b>{cobrarJurosAposDiaDo}{dataInicioJurosTextoFormatado} cobrar {tipoJurosPorAtraso} de R$ {valorComissaoJuros:n2} {meseOuDia}</b>";
                var descricaoMensagemDeMultaLayoutCaixaEconomica = $"<b>{cobrarMultaAposDiaDo}{dataInicioMultaTextoFormatado} cobrar Multa de R$ {valorComissaoMulta:n2}</b>";
      

                // Safra texts always start with "A partir de", even when the formatted date is the
                // literal "o vencimento".
                if (ehSafra)
                {
                    descricaoMensagemDeJurosLayoutCaixaEconomica = $"<b>A partir de {dataInicioJurosTextoFormatado} cobrar {tipoJurosPorAtraso} de R$ {valorComissaoJuros:n2} {meseOuDia}</b>";
                    descricaoMensagemDeMultaLayoutCaixaEconomica = $"<b>A partir de {dataInicioMultaTextoFormatado} cobrar Multa de R$ {valorComissaoMulta:n2}</b>";
                }

                // Setting both flags marks the messages as already generated here. Code that reads
                // the flags later will not produce them a second time.
                documentoDeCobranca.NaoGerarMensagemMulta = true;
                documentoDeCobranca.NaoGerarMensagemJuros = true;

               
                mensagemComissaoJuros.Descricao = descricaoMensagemDeJurosLayoutCaixaEconomica;
                // The instruction code records whether the rate applies daily or monthly, as the
                // enum's integer value converted to text.
                mensagemComissaoJuros.CodigoInstrucao = !contrato.UsarTaxaJurosMensal
                    ? TipoJurosPorAtrasoEnum.AplicarTaxaDiaria.To<int>().ToString()
                    : TipoJurosPorAtrasoEnum.AplicarTaxaMensal.To<int>().ToString();
                mensagemComissaoJuros.Data = dataInicioJuros;
                mensagemComissaoJuros.Percentual = documentoDeCobranca.PercentualJurosDiaAtraso;
                mensagemComissaoJuros.Valor = valorComissaoJuros;
                // Codigo and Ordem are read before Add. With n existing messages the interest
                // message gets n+1, and the fine message added below gets n+2.
                mensagemComissaoJuros.Codigo = documentoDeCobranca.Mensagens.Count + 1;
                mensagemComissaoJuros.Ordem = documentoDeCobranca.Mensagens.Count + 1;
                mensagemComissaoJuros.DiasAplicar = contrato.AplicarJurosAposDiaDoVencimento;
                mensagemComissaoJuros.GerarMensagem = contrato.MensagemDeJuros;
                documentoDeCobranca.Mensagens.Add(mensagemComissaoJuros);

                mensagemComissaoMulta.Descricao =descricaoMensagemDeMultaLayoutCaixaEconomica;
                mensagemComissaoMulta.CodigoInstrucao = TipoMultaEnum.Valor.To<int>().ToString();
                mensagemComissaoMulta.Data = dataInicioMulta;
                mensagemComissaoMulta.Percentual = documentoDeCobranca.PercentualMultaAtraso;
                mensagemComissaoMulta.Valor = valorComissaoMulta;
                mensagemComissaoMulta.Codigo = documentoDeCobranca.Mensagens.Count + 1;
                mensagemComissaoMulta.Ordem = documentoDeCobranca.Mensagens.Count + 1;
                mensagemComissaoMulta.DiasAplicar = contrato.AplicarMultaAposDiaDoVencimento;
                mensagemComissaoMulta.GerarMensagem = contrato.MensagemDeMulta;
                documentoDeCobranca.Mensagens.Add(mensagemComissaoMulta);
            }
            else if (!documentoDeCobranca.NaoGerarMensagemMulta)
            {
                var descricaoMensagemDeMultaLayoutCaixaEconomica = $"<b>{cobrarMultaAposDiaDo}{dataInicioMultaTextoFormatado} cobrar Multa de R$ {valorComissaoMulta:n2}</b>";

                if (ehSafra)
                {
                    descricaoMensagemDeMultaLayoutCaixaEconomica = $"<b>A partir de {dataInicioMultaTextoFormatado} cobrar Multa de R$ {valorComissaoMulta:n2}</b>";
                }

                documentoDeCobranca.NaoGerarMensagemMulta = true;
                mensagemComissaoMulta.Descricao = descricaoMensagemDeMultaLayoutCaixaEconomica;
                mensagemComissaoMulta.CodigoInstrucao = TipoMultaEnum.Valor.To<int>().ToString();
                mensagemComissaoMulta.Percentual = documentoDeCobranca.PercentualMultaAtraso;
                mensagemComissaoMulta.Valor = valorComissaoMulta;
                mensagemComissaoMulta.Codigo = documentoDeCobranca.Mensagens.Count + 1;
                mensagemComissaoMulta.Data = dataInicioMulta;
                mensagemComissaoMulta.Ordem = documentoDeCobranca.Mensagens.Count + 1;
                mensagemComissaoMulta.DiasAplicar = contrato.AplicarMultaAposDiaDoVencimento;
                mensagemComissaoMulta.GerarMensagem = contrato.MensagemDeMulta;
                documentoDeCobranca.Mensagens.Add(mensagemComissaoMulta);
            }
            else
            {
                // Both messages are suppressed, so nothing is added and the flags stay as computed
                // above.
                if (documentoDeCobranca.NaoGerarMensagemJuros)
                    return ;

                // Only interest survives; its text, code and sequence number follow the same rules
                // as in the two-message branch.
                var descricaoMensagemDeJurosLayoutCaixaEconomica = $"<b>{cobrarJurosAposDiaDo}{dataInicioJurosTextoFormatado} cobrar {tipoJurosPorAtraso} de R$ {valorComissaoJuros:n2} {meseOuDia}</b>";

                if (ehSafra)
                {
                    descricaoMensagemDeJurosLayoutCaixaEconomica = $"<b>A partir de {dataInicioJurosTextoFormatado} cobrar {tipoJurosPorAtraso} de R$ {valorComissaoJuros:n2} {meseOuDia}</b>";
                }

                documentoDeCobranca.NaoGerarMensagemJuros = true;
                mensagemComissaoJuros.Descricao = descricaoMensagemDeJurosLayoutCaixaEconomica;
                mensagemComissaoJuros.CodigoInstrucao = !contrato.UsarTaxaJurosMensal
                    ? TipoJurosPorAtrasoEnum.AplicarTaxaDiaria.To<int>().ToString()
                    : TipoJurosPorAtrasoEnum.AplicarTaxaMensal.To<int>().ToString();
                mensagemComissaoJuros.Data = dataInicioJuros;
                mensagemComissaoJuros.Percentual = documentoDeCobranca.PercentualJurosDiaAtraso;
                mensagemComissaoJuros.Valor = valorComissaoJuros;
                mensagemComissaoJuros.Codigo = documentoDeCobranca.Mensagens.Count + 1;
                mensagemComissaoJuros.Ordem = documentoDeCobranca.Mensagens.Count + 1;
                mensagemComissaoJuros.DiasAplicar = contrato.AplicarJurosAposDiaDoVencimento;
                mensagemComissaoJuros.GerarMensagem = contrato.MensagemDeJuros;
                documentoDeCobranca.Mensagens.Add(mensagemComissaoJuros);
            }
        }

        /// <summary>
        /// Adds up to two messages, interest and fine, when the contract expresses the fine as a
        /// percentage. Both amounts are derived from the document's PercentualMultaAtraso and
        /// PercentualJurosDiaAtraso rather than from the contract rates. The texts can optionally
        /// show the percentage next to the amount. The two-message block is followed by a separate
        /// if/else rather than an else-if chain, and the flags set at the end of the block are what
        /// prevent messages from being added twice.
        /// </summary>
        private void AtribuirImagemMultaJurosEmPercentual(IContaCorrenteCobranca conta, DocumentoCobranca documentoDeCobranca, ContratoBancario contrato)
        {
            // A value-based contract is handled by AtribuirImagemMultaJurosEmValor, so nothing
            // happens here.
            if (!contrato.MultaEmPercentual)
                return ;

            var ehSafra = _servicoDeContratoBancario.EhSafra(conta.Banco);
            var ehBradesco = _servicoDeContratoBancario.EhBradesco(conta.Banco);
 
            documentoDeCobranca.NaoGerarMensagemMulta = !contrato.MensagemDeMulta;
            documentoDeCobranca.NaoGerarMensagemJuros = !contrato.MensagemDeJuros;

            var diasDataInicioMulta = contrato.AplicarMultaAposDiaDoVencimento;
            var dataInicioMulta = documentoDeCobranca.DataVencimento.AddDays(diasDataInicioMulta);
            var dataInicioMultaTexto = dataInicioMulta.ToString("dd/MM/yyyy");
            // Unlike the value-based method, an offset of 0 or 1 prints the due date itself in
            // dd/MM/yyyy rather than the words "o vencimento".
            var dataInicioMultaTextoFormatado = (decimal)contrato.AplicarMultaAposDiaDoVencimento > 1 ? dataInicioMultaTexto : documentoDeCobranca.DataVencimento.ToString("dd/MM/yyyy");
            var cobrarMultaAposDiaDo = (decimal)contrato.AplicarMultaAposDiaDoVencimento > 1 ? "A partir de " : "Apos ";

            var diasDataInicioJuros = contrato.AplicarJurosAposDiaDoVencimento;
            var dataInicioJuros = documentoDeCobranca.DataVencimento.AddDays(diasDataInicioJuros);
            var dataInicioJurosTexto = dataInicioJuros.ToString("dd/MM/yyyy");
            var dataInicioJurosTextoFormatado = (decimal)contrato.AplicarJurosAposDiaDoVencimento > 1 ? dataInicioJurosTexto : documentoDeCobranca.DataVencimento.ToString("dd/MM/yyyy");
            var cobrarJurosAposDiaDo = (decimal)contrato.AplicarJurosAposDiaDoVencimento > 1 ? "A partir de " : "Apos ";

            var meseOuDia = contrato.UsarTaxaJurosMensal ? " ao mês" : " ao dia";
            var tipoJurosPorAtraso = ehBradesco ? "Mora" : "Juros";

            var mensagemComissaoJuros = new Mensagem { DestinoEnum = DestinoMensagenEnum.Cobranca, TipoEnum = TipoMensagemEnum.JurosPorAtraso };
            var mensagemComissaoMulta = new Mensagem { DestinoEnum = DestinoMensagenEnum.Cobranca, TipoEnum = TipoMensagemEnum.MultaPorInadimplencia };

            // Here suppression depends on the document percentages, which are also the inputs to
            // the amounts computed just below.
            if (documentoDeCobranca.PercentualMultaAtraso <= 0)
                documentoDeCobranca.NaoGerarMensagemMulta = true;

            if (documentoDeCobranca.PercentualJurosDiaAtraso <= 0)
                documentoDeCobranca.NaoGerarMensagemJuros = true;

            // percentualJuros holds the fine amount, PercentualMultaAtraso percent of
            // ValorDocumento, and it is used only in fine messages. percentualMulta holds the
            // interest amount from PercentualJurosDiaAtraso and is used only in interest messages.
            // For example, 2% of 200.00 gives 4.00.
            var percentualJuros = decimal.Round(documentoDeCobranca.PercentualMultaAtraso / 100 * documentoDeCobranca.ValorDocumento, 2);
            var percentualMulta = decimal.Round(documentoDeCobranca.PercentualJurosDiaAtraso / 100 * documentoDeCobranca.ValorDocumento, 2);

            if (!documentoDeCobranca.NaoGerarMensagemMulta && !documentoDeCobranca.NaoGerarMensagemJuros)
            {
                
                // With ExibirPercentualDeJurosEMultaNoBoleto on, the text shows the percentage
                // with two decimals followed by the money amount. With it off, only the amount is
                // shown.
                var descricaoMensagemDeJurosLayoutCaixaEconomica = contrato.ExibirPercentualDeJurosEMultaNoBoleto ? $"<b>{cobrarJurosAposDiaDo}{dataInicioJurosTextoFormatado} cobrar {tipoJurosPorAtraso} de {documentoDeCobranca.PercentualJurosDiaAtraso:n2}% no valor de R$ {percentualMulta:n2} {meseOuDia}</b>" : $"<b>{cobrarJurosAposDiaDo}{dataInicioJurosTextoFormatado} cobrar {tipoJurosPorAtraso} de R$ {percentualMulta:n2} {meseOuDia}</b>";
                var descricaoMensagemDeMultaLayoutCaixaEconomica = contrato.ExibirPercentualDeJurosEMultaNoBoleto ? $"<b>{cobrarMultaAposDiaDo}{dataInicioMultaTextoFormatado} cobrar Multa de {documentoDeCobranca.PercentualMultaAtraso:n2}% no valor de R$ {percentualJuros:n2} </b>" : $"<b>{cobrarMultaAposDiaDo}{dataInicioMultaTextoFormatado} cobrar Multa de R$ {percentualJuros:n2} </b>";

                if (ehSafra)
                {
                  
                    // Safra texts use "Após" regardless of the day offset and print the percentage
                    // with six decimals instead of two.
                    descricaoMensagemDeJurosLayoutCaixaEconomica = contrato.ExibirPercentualDeJurosEMultaNoBoleto ? $"<b>Após {dataInicioJurosTextoFormatado} cobrar {tipoJurosPorAtraso} de {documentoDeCobranca.PercentualJurosDiaAtraso:n6}% no valor de R$ {percentualMulta:n2} {meseOuDia}</b>" : $"<b>Após {dataInicioJurosTextoFormatado} cobrar {tipoJurosPorAtraso} de R$ {percentualMulta:n2} {meseOuDia}</b>";
                    descricaoMensagemDeMultaLayoutCaixaEconomica = contrato.ExibirPercentualDeJurosEMultaNoBoleto ? $"<b>Após {dataInicioMultaTextoFormatado} cobrar Multa de {documentoDeCobranca.PercentualMultaAtraso:n6}% no valor de R$ {percentualJuros:n2} </b>" : $"<b>Após {dataInicioMultaTextoFormatado} cobrar Multa de R$ {percentualJuros:n2} </b>";
                }

                // Both flags become true here, so the if that follows fails and control falls to
                // its else, which returns immediately because the interest flag is also true.
                documentoDeCobranca.NaoGerarMensagemMulta = true;
                documentoDeCobranca.NaoGerarMensagemJuros = true;
                mensagemComissaoJuros.Descricao = descricaoMensagemDeJurosLayoutCaixaEconomica;
                mensagemComissaoJuros.Percentual = documentoDeCobranca.PercentualJurosDiaAtraso;
                mensagemComissaoJuros.Valor = percentualMulta;
                // This maps UsarTaxaJurosMensal to the monthly code and otherwise to the daily
                // code, which is the same mapping as the value-based method with the condition
                // written the other way round.
                mensagemComissaoJuros.CodigoInstrucao = contrato.UsarTaxaJurosMensal ? TipoJurosPorAtrasoEnum.AplicarTaxaMensal.To<int>().ToString() : TipoJurosPorAtrasoEnum.AplicarTaxaDiaria.To<int>().ToString();
                mensagemComissaoJuros.Data = dataInicioJuros;
                mensagemComissaoJuros.Codigo = documentoDeCobranca.Mensagens.Count + 1;
                mensagemComissaoJuros.Ordem = documentoDeCobranca.Mensagens.Count + 1;
                mensagemComissaoJuros.DiasAplicar = contrato.AplicarJurosAposDiaDoVencimento;
                mensagemComissaoJuros.GerarMensagem = contrato.MensagemDeJuros;
                documentoDeCobranca.Mensagens.Add(mensagemComissaoJuros);

                mensagemComissaoMulta.Descricao = descricaoMensagemDeMultaLayoutCaixaEconomica;
                // The fine instruction code is the Percentual member here, where the value-based
                // method uses the Valor member.
                mensagemComissaoMulta.CodigoInstrucao = TipoMultaEnum.Percentual.To<int>().ToString();
                mensagemComissaoMulta.Data = dataInicioMulta;
                mensagemComissaoMulta.Percentual = documentoDeCobranca.PercentualMultaAtraso;
                mensagemComissaoMulta.Valor = percentualJuros;
                mensagemComissaoMulta.Codigo = documentoDeCobranca.Mensagens.Count + 1;
                mensagemComissaoMulta.Ordem = documentoDeCobranca.Mensagens.Count + 1;
                mensagemComissaoMulta.DiasAplicar = contrato.AplicarMultaAposDiaDoVencimento;
                mensagemComissaoMulta.GerarMensagem = contrato.MensagemDeMulta;
                documentoDeCobranca.Mensagens.Add(mensagemComissaoMulta);
            }
            
            // Reached with the fine flag still false only when the two-message block did not run,
            // meaning the fine is wanted but interest is suppressed.
            if (!documentoDeCobranca.NaoGerarMensagemMulta)
            {
                var descricaoMensagemDeMultaLayoutBradesco = contrato.ExibirPercentualDeJurosEMultaNoBoleto ? $"<b>{cobrarMultaAposDiaDo}{dataInicioMultaTextoFormatado} cobrar Multa de {documentoDeCobranca.PercentualMultaAtraso:n2}% no valor de R$ {percentualJuros:n2}</b>" : $"<b>{cobrarMultaAposDiaDo}{dataInicioMultaTextoFormatado} cobrar Multa de R$ {percentualJuros:n2}</b>";
   
                if (ehSafra)
                {
                    descricaoMensagemDeMultaLayoutBradesco = contrato.ExibirPercentualDeJurosEMultaNoBoleto ? $"<b>Após {dataInicioMultaTextoFormatado} cobrar Multa de {documentoDeCobranca.PercentualMultaAtraso:n6}% no valor de R$ {percentualJuros:n2}</b>" : $"<b>Após {dataInicioMultaTextoFormatado} cobrar Multa de R$ {percentualJuros:n2}</b>";
                }

                documentoDeCobranca.NaoGerarMensagemMulta = true;
                mensagemComissaoMulta.Descricao = descricaoMensagemDeMultaLayoutBradesco;
                mensagemComissaoMulta.CodigoInstrucao = TipoMultaEnum.Percentual.To<int>().ToString();
                mensagemComissaoMulta.Data = dataInicioMulta;
                mensagemComissaoMulta.Percentual = documentoDeCobranca.PercentualMultaAtraso;
                mensagemComissaoMulta.Valor = percentualJuros;
                mensagemComissaoMulta.Codigo = documentoDeCobranca.Mensagens.Count + 1;
                mensagemComissaoMulta.Ordem = documentoDeCobranca.Mensagens.Count + 1;
                mensagemComissaoMulta.DiasAplicar = contrato.AplicarMultaAposDiaDoVencimento;
                mensagemComissaoMulta.GerarMensagem = contrato.MensagemDeMulta;
                documentoDeCobranca.Mensagens.Add(mensagemComissaoMulta);
            }
            else
            {
                // Interest is suppressed too, or both messages were already added above, so the
                // method ends here.
                if (documentoDeCobranca.NaoGerarMensagemJuros)
                    return ;

                // Interest-only case: the text and fields mirror the interest message from the
                // two-message block.
                var descricaoMensagemDeJurosLayoutBradesco = contrato.ExibirPercentualDeJurosEMultaNoBoleto ? $"<b>{cobrarJurosAposDiaDo}{dataInicioJurosTextoFormatado} cobrar {tipoJurosPorAtraso} de {documentoDeCobranca.PercentualJurosDiaAtraso:n2}% no valor de R$ {percentualMulta:n2} {meseOuDia}</b>" : $"<b>{cobrarJurosAposDiaDo}{dataInicioJurosTextoFormatado} cobrar {tipoJurosPorAtraso} de R$ {percentualMulta:n2} {meseOuDia}</b>";
 
                if (ehSafra)
                {
                    descricaoMensagemDeJurosLayoutBradesco = contrato.ExibirPercentualDeJurosEMultaNoBoleto ? $"<b>Após {dataInicioJurosTextoFormatado} cobrar {tipoJurosPorAtraso} de {documentoDeCobranca.PercentualJurosDiaAtraso:n6}% no valor de R$ {percentualMulta:n2} {meseOuDia}</b>" : $"<b>Após {dataInicioJurosTextoFormatado} cobrar {tipoJurosPorAtraso} de R$ {percentualMulta:n2} {meseOuDia}</b>";
                }

                documentoDeCobranca.NaoGerarMensagemJuros = true;
                mensagemComissaoJuros.Descricao = descricaoMensagemDeJurosLayoutBradesco;
                mensagemComissaoJuros.CodigoInstrucao = contrato.UsarTaxaJurosMensal ? TipoJurosPorAtrasoEnum.AplicarTaxaMensal.To<int>().ToString() : TipoJurosPorAtrasoEnum.AplicarTaxaDiaria.To<int>().ToString();
                mensagemComissaoJuros.Data = dataInicioJuros;
                mensagemComissaoJuros.Percentual = documentoDeCobranca.PercentualJurosDiaAtraso;
                mensagemComissaoJuros.Valor = percentualMulta;
                mensagemComissaoJuros.Codigo = documentoDeCobranca.Mensagens.Count + 1;
                mensagemComissaoJuros.Ordem = documentoDeCobranca.Mensagens.Count + 1;
                mensagemComissaoJuros.DiasAplicar = contrato.AplicarJurosAposDiaDoVencimento;
                mensagemComissaoJuros.GerarMensagem = contrato.MensagemDeJuros;
                documentoDeCobranca.Mensagens.Add(mensagemComissaoJuros);
            }
        }

        /// <summary>
        /// Adds one protest message when the document asks for it and then marks protest as
        /// generated. The default text states the protest day count and whether the days are
        /// business days. A contract custom field, matched by name without regard to case, can
        /// replace that text with a rendered template.
        /// </summary>
        private void AtribuirImagemProtesto(DocumentoCobranca documentoDeCobranca, ContratoBancario contrato, BoletoDeCobranca boletoDeCobranca, bool ehImpressao, Dominio.CobrancaBancaria.Empresa.EmpresaLocal empresaLocal)
        {
            // When MensagemDeProtesto is false the method returns before touching the message list
            // or NaoGerarMensagemProtesto.
            if (!documentoDeCobranca.MensagemDeProtesto)
                return ;

            var diasOuDiasUteis = documentoDeCobranca.ProtestoDiasUteis ? "dias uteis" : "dias";
            // Codigo and Ordem are both the current message count plus one, so the protest message
            // comes after any interest and fine messages already added.
            var mensagemProtesto = new Mensagem
            {
                CodigoInstrucao = documentoDeCobranca.ProtestoDiasUteis ? TipoInstrucaoProtestoEnum.ProtestarPorDiasUteis.To<int>().ToString() : TipoInstrucaoProtestoEnum.ProtestarPorDiasCorridos.To<int>().ToString(), 
                Codigo = documentoDeCobranca.Mensagens.Count + 1,
                Ordem = documentoDeCobranca.Mensagens.Count + 1,
                TipoEnum = TipoMensagemEnum.ProtestarAtrasado,
                DiasAplicar = documentoDeCobranca.DiasProtesto,
                Descricao = $"Protestar {documentoDeCobranca.DiasProtesto} {diasOuDiasUteis} após o vencimento",
                DestinoEnum = DestinoMensagenEnum.Cobranca,
                GerarMensagem = documentoDeCobranca.MensagemDeProtesto,
            };
            // Both the field list and each field's Descricao are null-checked. If several fields
            // match, the first one wins, and a field whose Valor is blank after trimming is
            // ignored.
            var mensagemProtestoAlterada = contrato.CampoCustomizados?.FirstOrDefault(x => x.Descricao?.ToUpper() == NomeCampoMensagemProtesto.ToUpper());
            if (mensagemProtestoAlterada != null && !string.IsNullOrEmpty(mensagemProtestoAlterada.Valor?.Trim()))
            {
                var mensagem = mensagemProtestoAlterada.Valor?.Trim();
                // DataProtesto is set on the boleto before the template is rendered, so the
                // rendering call receives the updated boleto. The offset here is the contract's
                // ProtestarEmDias, not the document's DiasProtesto.
                boletoDeCobranca.DataProtesto = boletoDeCobranca.DataVencimento.AddDays(contrato.ProtestarEmDias);
                mensagemProtesto.Descricao = ObterStringTemplateCampoContrato(mensagem, empresaLocal, boletoDeCobranca, ehImpressao, null);
            }
            // The message is added with either the default or the templated text; only Descricao
            // changes, and code, days and order stay the same.
            documentoDeCobranca.Mensagens.Add(mensagemProtesto);
            documentoDeCobranca.NaoGerarMensagemProtesto = true;
        }

        /// <summary>
        /// Moves the discount deadline to the due date under specific conditions: advanced discount
        /// is off, the bank issues the boleto, and the boleto has a non-zero discount. In every
        /// other case DataLimiteDesconto is left as it was.
        /// </summary>
        private void AtualizaDataDeDescontoQuandoBancoEmitirOBoleto(ContratoBancario contrato, BoletoDeCobranca boletoDeCobranca, DocumentoCobranca documentoDeCobranca)
        {
            // For example, a boleto with Desconto 5 on a contract where the bank issues boletos
            // and advanced discount is disabled gets its discount deadline set to the due date.
            var aplicaDescontoAntesDoVencimento = !contrato.HabilitarDescontoAvancado && contrato.BancoEmiteBoleto && boletoDeCobranca.Desconto != 0;
            if (aplicaDescontoAntesDoVencimento)  documentoDeCobranca.DataLimiteDesconto = boletoDeCobranca.DataVencimento;
        }
  
        /// <summary>
        /// Resolves the protest instruction for one partner under one contract. Partner-specific
        /// configurations take precedence over the contract's own settings. More than one matching
        /// configuration is an error; none falls back to the contract; exactly one is loaded from
        /// the instruction store.
        /// </summary>
        private InstrucaoDeProtesto ObterInstrucaoDeProtesto(ContratoBancario contrato, string parceiroCodigo, List<InstrucaoDeProtestoDoParceiro> instrucoesDeProtestoDoContrato)
        {
            var instrucaoDeProtestoDoParceiro = instrucoesDeProtestoDoContrato
                .Where(x => x.ContratoId == contrato.Codigo && x.ParceiroCodigo == parceiroCodigo).ToList();

            // Duplicate configurations for the same partner and contract raise an exception rather
            // than picking one of them.
            if (instrucaoDeProtestoDoParceiro.Count > 1)
                throw new Exception(StringExtentions.Fmt("Foi encontrado mais de uma configuração de protesto para o parceiro : [{0}] no contrato [{1}] ", parceiroCodigo, contrato.Codigo));

            if (instrucaoDeProtestoDoParceiro.IsEmpty())
            {
                // With either of these two negativation types, the contract's protest message is
                // switched off in the fallback. Day count and business-day setting are still
                // copied over.
                var usarProtestoDoContrato = contrato.TipoProtestoNegativacaoEnum != TipoProtestoNegativacaoEnum.ProtestarECancelarInstrucao &&
                                             contrato.TipoProtestoNegativacaoEnum != TipoProtestoNegativacaoEnum.EnviarParaOCartorio;

                return new InstrucaoDeProtesto
                {
                    MensagemDeProtesto = contrato.MensagemDeProtesto && usarProtestoDoContrato,
                    ProtestarEmDiaUtil = contrato.ProtestarEmDiasUteis,
                    Dias = contrato.ProtestarEmDias
                };
            }

            // Single cannot throw here, because the checks above leave exactly one element in the
            // list.
            var ehProtestoPorContrato = instrucaoDeProtestoDoParceiro.Single();

            // The instruction referenced by the partner configuration is loaded by id. The result
            // may be null, and a null is passed straight back to the caller.
            var protesto = _todasAsInstrucaoDeProtesto.ObterPor(ehProtestoPorContrato.InstrucaoProtestoId);
 
            // A "do not protest" instruction is replaced by a new object carrying only
            // NaoProtesta. Its message, days and other fields therefore do not reach the caller.
            return protesto?.NaoProtesta == true ? new InstrucaoDeProtesto { NaoProtesta = protesto.NaoProtesta } : protesto;
        }

        /// <summary>
        /// Records the fine start date as a custom field named DataInicioMulta in dd/MM/yyyy, but
        /// only when the contract has a positive fine.
        /// </summary>
        private static void AdicionarCampoDataInicialMulta(ContratoBancario contrato, BoletoDeCobranca boletoDeCobranca, DocumentoCobranca documentoDeCobranca)
        {
            // A zero or negative contract fine adds no field, so the document has no
            // DataInicioMulta entry at all.
            if (contrato.Multa <= 0) return ;

            var campoDataInicioMulta = new MeusCampos() { Nome = "DataInicioMulta" };
            // The date is computed from the boleto's due date plus the contract's fine offset. For
            // example, an offset of 2 stores the date two days after the boleto's due date.
            var dataInicioMulta = boletoDeCobranca.DataVencimento.AddDays(contrato.AplicarMultaAposDiaDoVencimento);
            campoDataInicioMulta.Valor = dataInicioMulta.ToString("dd/MM/yyyy");
            documentoDeCobranca.MeusCampos.Add(campoDataInicioMulta);
        }
    }
}
