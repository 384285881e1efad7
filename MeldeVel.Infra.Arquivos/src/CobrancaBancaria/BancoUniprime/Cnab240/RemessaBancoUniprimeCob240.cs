/*
 * Builds a CNAB 240 collection remittance for one account as an ordered list of record objects:
 * file header, one batch header, segments P and Q plus an optional R for each document, then batch
 * trailer and file trailer. The FileHelpers MultiRecordEngine created here writes that list. Three
 * counters on the instance are shared through the whole build: a sequence number given to each
 * segment, a batch number given to each batch header, and a per-batch record count that the
 * segments and the batch trailer raise. Both trailers are computed by scanning the list built so
 * far, so they must be added last. Nothing shown resets the counters, so a second build on the
 * same instance continues from the earlier values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUniprime.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Tipos.Extensoes;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUniprime.Cnab240
{
    internal class RemessaBancoUniprimeCob240 : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Last sequence number handed out to a segment; it starts at 0, so the first segment gets
        /// 1.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }
        /// <summary>
        /// Last batch number handed out; the first batch header gets 1.
        /// </summary>
        private int LoteDeRegistro { get; set; }
        /// <summary>
        /// Counts segments P, Q and R and the batch trailer, which feeds QtdeRegistroNoLote; the
        /// batch header does not raise it.
        /// </summary>
        private int TotalRegistroLote { get; set; }

        public RemessaBancoUniprimeCob240()
        {
            this.LayoutBancario = new BancoUniprimeCob240Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every record type placed in the list must be registered here so the engine can write
            // it; output order comes from the list, not from this argument order.
            return new MultiRecordEngine(typeof(BancoUniprimeCob240Header),
                typeof(BancoUniprimeCob240HeaderLote),
                typeof(BancoUniprimeCob240SegmentoP),
                typeof(BancoUniprimeCob240SegmentoQ),
                typeof(BancoUniprimeCob240SegmentoR),
                typeof(BancoUniprimeCob240Trailer),
                typeof(BancoUniprimeCob240TrailerLote));
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();
            // The order of these calls matters, because the trailers count and sum the records
            // already added.
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailer(listaDeRegistros);
            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var header = this.ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(header);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // All documents go into this single batch, and each segment copies its batch number.
            var headerLote = this.ObterRegistroHeaderLote();
            listaDeRegistros.Add(headerLote);
            foreach (var documento in this.ContaCorrenteCobranca.DocumentosCobranca)
            {
                var segmentoP = this.ObterSegmentoP(documento, headerLote.LoteServico);
                segmentoP.LoteServico = headerLote.LoteServico;
                listaDeRegistros.Add(segmentoP);
                var segmentoQ = this.ObterSegmentoQ(documento, headerLote.LoteServico);
                segmentoQ.LoteServico = headerLote.LoteServico;
                listaDeRegistros.Add(segmentoQ);
                var segmentoR = this.ObterSegmentoR(documento, headerLote.LoteServico);
                // Segment R is added only when the document has a fine or discounts beyond the one
                // carried in segment P.
                if (segmentoR != null) listaDeRegistros.Add(segmentoR);
            }
        }

        private void AdicioneTrailer(List<object> listaDeRegistros)
        {
            // The batch trailer goes in before the file trailer is computed, so the file record
            // count includes it.
            var trailerLote = this.ObterTrailerLote(listaDeRegistros);
            listaDeRegistros.Add(trailerLote);
            var trailerArquivo = this.ObterTrailerArquivo(listaDeRegistros);
            listaDeRegistros.Add(trailerArquivo);
        }

        private BancoUniprimeCob240Header ObterRegistroHeaderArquivo()
        {
            // Agency and account take the text before the first hyphen and append the separate
            // check digit, e.g. NumeroDaAgencia "1234-9" with DigitoVerificadorDaAgencia "9" gives
            // "12349".
            return new()
            {
                TipoInscricao = this.ObterTipoDeInscricao(this.ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                NumeroInscricao = ExtensoesDeString.RemovaEspacos(this.ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos()),
                CodigoConvenio = ExtensoesDeString.RemovaEspacos(this.ContaCorrenteCobranca.CodigoConvenio.RemovaSimbolos()),
                Agencia = this.ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0] + this.ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia,
                Conta = this.ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0] + this.ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta,
                DigitoAgenciaConta = this.ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgenciaEConta.NoSimbols(),
                NomeDoCoperado = this.ContaCorrenteCobranca.Cedente.Nome.RemovaAcentos().ToUpper(),
                CodigoDaRemessa = EnumTipoDeArquivo.Remessa.To<int>(),
            };
        }

        private BancoUniprimeCob240HeaderLote ObterRegistroHeaderLote()
        {
            // Takes the next batch number, "1" for the first batch. Unlike the file header,
            // CodigoConvenio is passed here without removing symbols or spaces.
            return new()
            {
                TipoDeOperacao = "R",
                TipoDeServico = "01",
                TipoInscricao = this.ObterTipoDeInscricao(this.ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                InscricaoDoCooperado = ExtensoesDeString.RemovaEspacos(this.ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos()),
                CodigoConvenio = this.ContaCorrenteCobranca.CodigoConvenio,
                Agencia = this.ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0] + this.ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia,
                Conta = this.ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0] + this.ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta,
                DvAgenciaConta = this.ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgenciaEConta.NoSimbols(),
                NomeCooperado = this.ContaCorrenteCobranca.Cedente.Nome.RemovaAcentos().ToUpper(),
                Informacao1 = this.ContaCorrenteCobranca.OutrasInformacoes1,
                Informacao2 = this.ContaCorrenteCobranca.OutrasInformacoes2,
                DataGravacao = DateTime.Now.Date,
                LoteServico = this.ObterLoteDeServico().ToString(),
            };
        }

        private BancoUniprimeCob240SegmentoP ObterSegmentoP(DocumentoCobranca documento, string loteServico)
        {
            // Segment P counts toward the batch total before it is built.
            this.TotalRegistroLote++;
            var segmentoP = new BancoUniprimeCob240SegmentoP
            {
                NumeroSequencial = this.ObterSequencialRegistroNoArquivo().ToString(),
                CodigoRemessa = "01",
                Agencia = this.ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0] + this.ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia,
                Conta = this.ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0] + this.ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta,
                DvAgenciaConta = this.ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgenciaEConta.NoSimbols(),
                CodigoCarteira = "1",
                CadastroTituloNoBanco = "1",
                EmissaoBoleto = documento.BancoEmiteBoleto ? "1" : "2",
                NumeroDoDocumento = documento.NumeroDocumento,
                DataVencimento = documento.DataVencimento,
                ValorDoTitulo = documento.ValorDocumento,
                EspecieTitulo = documento.TipoDocumento,
                Aceite = documento.Aceito,
                DataEmissao = documento.DataDocumento,
                ValorAbatimento = documento.ValorAbatimento,
                IdentificacaoDoTituloNaEmpresa = documento.NumeroControle,
                CodigoDaMoeda = 9.ToString("00"),
                LoteServico = loteServico
            };
            // Nosso número is filled only when the bank neither prints the boleto nor generates
            // the number, or when AcaoRemessa is not "01". Example: "12345678901-2" becomes
            // "123456789012", giving NossoNumero "12345678901" and DvNossoNumero "2". After the
            // hyphen is removed at least 12 characters are needed, or Substring throws.
            if (!(documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) ||
                this.ContaCorrenteCobranca.AcaoRemessa != "01")
            {
                var nossoNumeroSemHifen = documento.NossoNumero.RemoveCharacter("-");
                segmentoP.NossoNumero = nossoNumeroSemHifen.Substring(0, 11); //- 1 por causa do digito verificador
                segmentoP.DvNossoNumero = nossoNumeroSemHifen.Substring(11, 1);
            }

            // The three helpers set separate fields, so their order does not change the result.
            PreencherDesconto(documento, segmentoP);
            PreencherJuros(documento, segmentoP);
            PreencherProtesto(documento, segmentoP);
            return segmentoP;
        }

        private static void PreencherJuros(DocumentoCobranca documento, BancoUniprimeCob240SegmentoP segmentoP)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
                { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            // Only the first interest message meant for the remittance, alone or together with the
            // boleto, is used.
            var juros = documento.Mensagens.FirstOrDefault(d =>
                d.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(d.DestinoEnum));
            if (juros != null)
            {
                segmentoP.CodigoDoJuros = juros.CodigoInstrucao;
                segmentoP.DataDeJuros = ExtensoesDeString.ConverteDataParaString(juros.Data, "ddMMyyyy");
                // When the instruction code matches the numeric code of ValorPorDia, the fixed
                // amount is sent; any other code sends the percentage.
                var valor = juros.CodigoInstrucao == TipoJurosPorAtrasoEnum.ValorPorDia.To<int>().ToString()
                    ? juros.Valor
                    : juros.Percentual;
                segmentoP.ValorMoraDia = valor;
            }
            else
            {
                // With no interest message, code "3" is sent and no date or value is set.
                segmentoP.CodigoDoJuros = "3";
            }
        }

        private static void PreencherDesconto(DocumentoCobranca documento, BancoUniprimeCob240SegmentoP segmentoP)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
                { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            // Only the discount with Codigo 1 goes in segment P. With none, the discount fields
            // keep their defaults.
            var desconto = documento.Mensagens.FirstOrDefault(d =>
                d.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(d.DestinoEnum)
                                                        && d.Codigo == 1);
            if (desconto != null)
            {
                segmentoP.CodigoDesconto = desconto.CodigoInstrucao;
                segmentoP.DataDesconto = ExtensoesDeString.ConverteDataParaString(desconto.Data, "ddMMyyyy");
                segmentoP.ValorDesconto = desconto.Valor;
            }
        }

        private void PreencherProtesto(DocumentoCobranca documento, BancoUniprimeCob240SegmentoP segmentoP)
        {
            // Negativar and Protestar both produce code "1" with the protest days. NaoNegativar
            // produces "3". Any other value leaves both fields unset.
            switch (documento.ProtestoNegativacao)
            {
                case TipoProtestoNegativacaoEnum.NaoNegativar:
                    segmentoP.CodigoNegativacao = "3";
                    break;
                case TipoProtestoNegativacaoEnum.Negativar:
                case TipoProtestoNegativacaoEnum.Protestar:
                    segmentoP.CodigoNegativacao = "1";
                    segmentoP.DiasParaNegativacao = documento.DiasProtesto.ToString();
                    break;
            }
        }

        private BancoUniprimeCob240SegmentoQ ObterSegmentoQ(DocumentoCobranca documento, string loteServico)
        {
            // Segment Q counts toward the batch and takes the next sequence number.
            this.TotalRegistroLote++;
            var segmentoQ = new BancoUniprimeCob240SegmentoQ
            {
                NumeroSequencial = this.ObterSequencialRegistroNoArquivo().ToString(),
                CodigoRemessa = "01",
                TipoInscricaoPagador = this.ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
                NumeroInscricaoPagador = ExtensoesDeString.RemovaEspacos(documento.Sacado.CnpjCpf.RemovaSimbolos()),
                NomeDoPagador = documento.Sacado.Nome.RemoverAcentos().ToUpper(),
                Endereco = ObterEnderecoCompletoDoSacado(documento),
                Bairro = documento.Sacado.BairroDoFavorecido.ToUpper().RemoverAcentos(),
                Cep = ExtensoesDeString.RemovaSimbolos(documento.Sacado.Cep),
                Cidade = documento.Sacado.Cidade.ToUpper().RemoverAcentos(),
                Uf = documento.Sacado.Uf.ToUpper(),
                TipoInscricaoCooperado = this.ObterTipoDeInscricaoSacador(documento),
                NumeroInscricaoCooperado = documento.SacadorAvalista?.CnpjCpf == null
                    ? null
                    : ExtensoesDeString.RemovaEspacos(documento.SacadorAvalista.CnpjCpf.RemovaSimbolos()),
                NomeDoCooperado = documento.SacadorAvalista?.Nome?.RemovaAcentos().ToUpper(),
                LoteServico = loteServico
            };
            return segmentoQ;
        }

        private static string ObterEnderecoCompletoDoSacado(DocumentoCobranca documento)
        {
            // Null parts concatenate as empty text and Trim removes only surrounding whitespace,
            // so separators stay. Example: "Rua", "Flores", "10" and a null complement give "RUA
            // FLORES, 10 -".
            var enderecoCompleto = (documento.Sacado.TipoDeEndereco?.NoAccents()?.ToUpper() + " "
                                    + documento.Sacado.Endereco?.NoAccents()?.ToUpper()
                                    + ", "
                                    + documento.Sacado.NumeroDoEndereco?.NoAccents()?.ToUpper()
                                    + " - "
                                    + documento.Sacado.ComplementoDoEndereco?.NoAccents()?.ToUpper())
                .Trim().TrimStart();
            return enderecoCompleto;
        }

        private string ObterTipoDeInscricaoSacador(DocumentoCobranca documento)
        {
            // A null or empty guarantor document gives an empty type instead of "0".
            return string.IsNullOrEmpty(documento.SacadorAvalista?.CnpjCpf)
                ? ""
                : this.ObterTipoDeInscricao(documento.SacadorAvalista.TipoDeInscricao);
        }

        private BancoUniprimeCob240SegmentoR ObterSegmentoR(DocumentoCobranca documento, string loteServico)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
                { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            // The discount with Codigo 1 travels in segment P, so it is left out here.
            var segundoEterceiroDescontos = documento.Mensagens.Where(x =>
                    x.TipoEnum == TipoMensagemEnum.Desconto
                    && destinoMensagenm.Contains(x.DestinoEnum)
                    && x.Codigo != 1
                )
                .OrderBy(x => x.Codigo)
                .ToList();
            // Only the first fine message meant for the remittance is used.
            var multa = documento.Mensagens.FirstOrDefault(x =>
                x.TipoEnum == TipoMensagemEnum.Multa
                && destinoMensagenm.Contains(x.DestinoEnum));
            // Returning before the counter and sequence are touched means a skipped R takes no
            // number and is not counted.
            if (multa == null && !segundoEterceiroDescontos.Any()) return null;
            this.TotalRegistroLote++;
            var segmentoR = new BancoUniprimeCob240SegmentoR
            {
                NumeroSequencial = this.ObterSequencialRegistroNoArquivo().ToString(),
                CodigoRemessa = "01",
                LoteDeServico = loteServico
            };
            var primeiroDesconto = segundoEterceiroDescontos.FirstOrDefault();
            if (primeiroDesconto != null)
            {
                segmentoR.SegundoCodigoDesconto = primeiroDesconto.CodigoInstrucao;
                segmentoR.SegundoValorDesconto = primeiroDesconto.Valor;
                segmentoR.SegundaDataDesconto = primeiroDesconto.Data.ToString("ddMMyyyy");
            }

            var segundoDesconto = segundoEterceiroDescontos.Skip(1).FirstOrDefault();
            if (segundoDesconto != null)
            {
                segmentoR.TerceiroCodigoDesconto = segundoDesconto.CodigoInstrucao;
                segmentoR.TerceiroValorDesconto = segundoDesconto.Valor;
                segmentoR.TerceiraDataDesconto = segundoDesconto.Data.ToString("ddMMyyyy");
            }

            // Without a fine, segment R carries only the discounts.
            if (multa == null) return segmentoR;
            segmentoR.CodigoDaMulta = multa.CodigoInstrucao;
            segmentoR.DataDaMulta = multa.Data;
            // A code equal to the numeric value of ValorFixo sends the amount; any other code
            // sends the percentage. "N2" always gives two decimals, with separators from the
            // current culture, before NoSimbols is applied.
            var valor = multa.CodigoInstrucao.To<int>() == TipoMultaEnum.ValorFixo.To<int>()
                ? multa.Valor
                : multa.Percentual;
            segmentoR.ValorPercentualMulta = valor.ToString("N2").NoSimbols();
            return segmentoR;
        }

        private BancoUniprimeCob240TrailerLote ObterTrailerLote(List<object> listaDeRegistro)
        {
            // The trailer counts itself. Example: two documents, one with R, gives P, Q, P, Q, R
            // plus the trailer, so the count is 6.
            this.TotalRegistroLote++;
            // Only the first batch header is read. If none is found, LoteServico stays null.
            var headerLote = (BancoUniprimeCob240HeaderLote)listaDeRegistro.FirstOrDefault(x =>
                x.GetType() == typeof(BancoUniprimeCob240HeaderLote));

            // There is one segment P per document, so this counts the collection titles.
            var qtdeTitulosDeCobranca = listaDeRegistro.Count(x => x.GetType() ==
                                                                  typeof(BancoUniprimeCob240SegmentoP));
            var todosSegmentoP = listaDeRegistro
                .Where(x => x.GetType() == typeof(BancoUniprimeCob240SegmentoP))
                .Cast<BancoUniprimeCob240SegmentoP>();
            // The total is the sum of ValorDoTitulo over every segment P in the list.
            var valorTotalTitulosCobranca = todosSegmentoP.Sum(x => x.ValorDoTitulo);

            var trailerLote = new BancoUniprimeCob240TrailerLote
            {
                LoteServico = headerLote?.LoteServico,
                QtdeRegistroNoLote = this.TotalRegistroLote.ToString(),
                QtdeDeTituloCobranca = qtdeTitulosDeCobranca.ToString(),
                ValorDeTitulosCarteira = valorTotalTitulosCobranca
            };
            return trailerLote;
        }

        private BancoUniprimeCob240Trailer ObterTrailerArquivo(List<object> listaDeRegistro)
        {
            // Counts the batch headers already in the list, which this build makes exactly one.
            var qtdeLotesNoArquivo = listaDeRegistro.Where(x => x.GetType() ==
                                                               typeof(BancoUniprimeCob240HeaderLote)).Cast<BancoUniprimeCob240HeaderLote>()
                .Count();

            var trailer = new BancoUniprimeCob240Trailer
            {
                QtdeLotesArquivo = qtdeLotesNoArquivo.ToString(),
                QtdeRegistroArquivo = (listaDeRegistro.Count() + 1).ToString(),
            };
            return trailer;
        }

        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            // CNPJ maps to "2", CPF to "1", and any other value to "0".
            return cendenteTipoDeInscricao switch
            {
                EnumTipoDeInscricaoGenerico.Cnpj => "2",
                EnumTipoDeInscricaoGenerico.Cpf => "1",
                _ => "0"
            };
        }

        private int ObterSequencialRegistroNoArquivo()
        {
            // The pre-increment returns the new value, so numbering starts at 1.
            return ++this.SequencialRegistroArquivo;
        }

        private int ObterLoteDeServico()
        {
            // The pre-increment makes the first batch number 1.
            return ++this.LoteDeRegistro;
        }
    }
}
