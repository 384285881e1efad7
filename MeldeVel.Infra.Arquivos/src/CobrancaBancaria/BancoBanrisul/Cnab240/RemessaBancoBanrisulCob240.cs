/*
 * Builds a Banrisul CNAB 240 collection remittance as an ordered list of record objects, which a
 * FileHelpers MultiRecordEngine turns into the file. The list holds a file header, one lot header,
 * a P and a Q segment per collection document, and a lot trailer and file trailer. Action "06"
 * adds re-coded P/Q copies for interest and fines, and action "01" adds R, Y3 and Y52 segments
 * where there is data for them. Three instance counters are shared by all builders: the per-record
 * sequence number, the lot number and the lot's record count. Every record added inside the lot
 * must bump the record count, because the trailers are computed last from those counters and from
 * the finished list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnab240
{
    /// <summary>
    /// ContaCorrenteCobranca is read throughout but not declared here. It comes from the base class
    /// and supplies the account, the documents and the remittance action that decides which
    /// segments are written.
    /// </summary>
    public class RemessaBancoBanrisulCob240 : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Compared with ContaCorrenteCobranca.AcaoRemessa: only this action gets R, Y3 and Y52
        /// segments and a zeroed NossoNumero. The same value is also written as the lot header's
        /// TipoServico.
        /// </summary>
        private const string AcaoRemessaEntradaTitulo = "01";
        /// <summary>
        /// Only this action makes PreencherOcorrenciaAlteracaoJurosEMultaSeNecessario add the extra
        /// interest and fine records.
        /// </summary>
        private const string AcaoRemessaAlteracaoVencimento = "06";
        /// <summary>
        /// Movement code written onto the P/Q copies that carry an interest change.
        /// </summary>
        public const string OcorrenciaAlteracaoDeJuros = "12";
        /// <summary>
        /// Movement code written onto the P/Q copies and the R segment that carry a fine change.
        /// </summary>
        public const string OcorrenciaAlteracaoValorEPercentualDeMulta = "14";
        
        /// <summary>
        /// Pre-incremented by ObterSequencialRegistroNoArquivo, so the first segment gets 1.
        /// Nothing in this class resets it, so numbering runs on across every segment of the list.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }
        /// <summary>
        /// Pre-incremented by ObterLoteDeServico; the single lot header built per list takes the
        /// value 1 on a fresh instance.
        /// </summary>
        private int LoteDeRegistro { get; set; }
        /// <summary>
        /// Counts the lot header, every segment and the lot trailer, but not the file header or
        /// trailer. It is written as QuantidadeRegistroLote, so each builder that adds a lot record
        /// must increment it exactly once.
        /// </summary>
        private int TotalRegistroLote { get; set; }

        public RemessaBancoBanrisulCob240()
        {
            // LayoutBancario is set here, before any list is built, so the base class has the
            // Banrisul layout when it generates the file.
            LayoutBancario = new BancoBanrisulCob240Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Registers one record class per line kind; each object placed in the list by
            // CrieListaDeRegistros is an instance of one of these classes.
            return new MultiRecordEngine(
                typeof(BancoBanrisulCob240Header),
                typeof(BancoBanrisulCob240HeaderLote),
                typeof(BancoBanrisulCob240SegmentoP),
                typeof(BancoBanrisulCob240SegmentoQ),
                typeof(BancoBanrisulCob240SegmentoR),
                typeof(BancoBanrisulCob240SegmentoS1E2),
                typeof(BancoBanrisulCob240SegmentoS3),
                typeof(BancoBanrisulCob240SegmentoY1),
                typeof(BancoBanrisulCob240SegmentoY3),
                typeof(BancoBanrisulCob240SegmentoY52),
                typeof(BancoBanrisulCob240SegmentoY53),
                typeof(BancoBanrisulCob240TrailerLote),
                typeof(BancoBanrisulCob240Trailer));
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            // The order of these three calls is the order of lines in the file. The trailers must
            // come last because they count and sum what is already in the list.
            var listaDeRegistros = new List<object>();
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var registroHeaderDoArquivo = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroHeaderDoArquivo);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Exactly one lot is written, and every document's segments go into it.
            var headerLote = ObterHeaderLote();
            listaDeRegistros.Add(headerLote);
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var segmentoP = ObterSegmentoP(documento);
                // ObterSegmentoP and ObterSegmentoQ do not set the lot number, so it is copied
                // from the lot header. The "06" copies are made after this, so they inherit it.
                segmentoP.LoteDeServico = headerLote.LoteDeServico;
                listaDeRegistros.Add(segmentoP);

                var segmentoQ = ObterSegmentoQ(documento);
                segmentoQ.LoteDeServico = headerLote.LoteDeServico;
                listaDeRegistros.Add(segmentoQ);

                // Runs before the action check below. For action "06" the copies follow their
                // document's P and Q directly.
                PreencherOcorrenciaAlteracaoJurosEMultaSeNecessario(documento, segmentoP, segmentoQ, listaDeRegistros, headerLote.LoteDeServico);

                // Any action other than "01" stops here. That leaves the document with P, Q and,
                // for "06", the interest and fine copies.
                if (ContaCorrenteCobranca.AcaoRemessa != AcaoRemessaEntradaTitulo)
                    continue;

                // Each optional builder returns null when the document has nothing for that
                // segment. When it does build one, it has already taken a sequence number and
                // counted the record, so the caller only adds non-null results.
                var segmentoR = ObterSegmentoR(documento, headerLote.LoteDeServico);
                if (segmentoR != null)
                {
                    listaDeRegistros.Add(segmentoR);
                }

                var segmentoY3 = ObterSegmentoY3(documento, headerLote.LoteDeServico);
                if (segmentoY3 != null)
                {
                    listaDeRegistros.Add(segmentoY3);
                }

                var segmentoY52 = ObterSegmentoY52(documento, headerLote.LoteDeServico);
                if (segmentoY52 != null)
                {
                    listaDeRegistros.Add(segmentoY52);
                }
            }
        }

        private void PreencherOcorrenciaAlteracaoJurosEMultaSeNecessario(DocumentoCobranca documento,
            BancoBanrisulCob240SegmentoP segmentoP, BancoBanrisulCob240SegmentoQ seqmentoQ,
            List<object> listaDeRegistros, string loteServico)
        {
            // Every other action leaves the list untouched here.
            if (ContaCorrenteCobranca.AcaoRemessa != AcaoRemessaAlteracaoVencimento)
                return;

            // Any Juros message triggers the pair, whatever its destination. The copy's interest
            // fields are then filled by PreencherJuros, which only reads messages destined for the
            // remittance.
            var juros = documento.Mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Juros);
            if (juros != null)
            {
                // The copy keeps the original's data and lot number. Only the movement code and a
                // fresh sequence number change, so it is numbered after the Q already in the list.
                var loteJuros = segmentoP.Copy2();
                loteJuros.CodigoMovimentoRemessa = OcorrenciaAlteracaoDeJuros;
                loteJuros.SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>();
                PreencherJuros(documento, loteJuros);
                listaDeRegistros.Add(loteJuros);
                // Each copy added inside the lot is counted so the lot trailer's record total
                // matches.
                TotalRegistroLote++;

                var segmentoqJuros = seqmentoQ.Copy2();
                segmentoqJuros.CodigoMovimentoRemessa = OcorrenciaAlteracaoDeJuros;
                segmentoqJuros.SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>();
                listaDeRegistros.Add(segmentoqJuros);
                TotalRegistroLote++;
            }

            // A Multa message of any destination triggers a P copy, a Q copy and, where
            // ObterSegmentoR builds one, an R segment, all coded 14.
            var multa = documento.Mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Multa);
            if (multa != null)
            {
                var loteMulta = segmentoP.Copy2();
                loteMulta.CodigoMovimentoRemessa = OcorrenciaAlteracaoValorEPercentualDeMulta;
                loteMulta.SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>();
                PreencherJuros(documento, loteMulta);

                listaDeRegistros.Add(loteMulta);
                TotalRegistroLote++;

                var segmentoQMulta = seqmentoQ.Copy2();
                segmentoQMulta.CodigoMovimentoRemessa = OcorrenciaAlteracaoValorEPercentualDeMulta;
                segmentoQMulta.SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>();
                listaDeRegistros.Add(segmentoQMulta);

                TotalRegistroLote++;

                // For action "06" this is the only R segment a document can get, because
                // AdicioneRegistros skips its own R call for every action other than "01".
                // ObterSegmentoR already counts the record and numbers it.
                var segmentoR = ObterSegmentoR(documento, loteServico);
                if (segmentoR != null)
                {
                    segmentoR.CodigoMovimentoRemessa = OcorrenciaAlteracaoValorEPercentualDeMulta;
                    listaDeRegistros.Add(segmentoR);
                }
            }
        }

        private BancoBanrisulCob240SegmentoY52 ObterSegmentoY52(DocumentoCobranca documento, string loteServico)
        {
            // Returning before the counter and sequence are touched means a document without
            // invoices uses no sequence number.
            if (!documento.NotasFiscais.Any())
                return null;

            // Counted here because from this point a segment is always returned.
            TotalRegistroLote++;

            // Only the invoices with Ordem 0 and 1 fit the two slots; any others are ignored.
            var numeroNotaFiscalUm = documento.NotasFiscais.FirstOrDefault(n => n.Ordem == 0);
            var numeroNotaFiscalDois = documento.NotasFiscais.FirstOrDefault(n => n.Ordem == 1);

            var segmentoY = new BancoBanrisulCob240SegmentoY52
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = loteServico,
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                CodigoRegistroOpcional = "52", 
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>()
            };

            // A missing invoice or a blank number leaves slot 1 empty. Dates are written as day,
            // month and four-digit year with no separators.
            if (!string.IsNullOrEmpty(numeroNotaFiscalUm?.Numero))
            {
                segmentoY.NotaFiscal1 = numeroNotaFiscalUm.Numero;
                segmentoY.DataNotaFiscal1 = numeroNotaFiscalUm.DataEmissao.ToString("ddMMyyyy");
                segmentoY.ChaveNotaFiscal1 = numeroNotaFiscalUm.Chave;
            }

            // With no usable second invoice the segment goes out with only slot 1 filled, or with
            // both slots empty.
            if (string.IsNullOrEmpty(numeroNotaFiscalDois?.Numero))
                return segmentoY;

            segmentoY.NotaFiscal2 = numeroNotaFiscalDois.Numero;
            segmentoY.DataNotaFiscal2 = numeroNotaFiscalDois.DataEmissao.ToString("ddMMyyyy");
            segmentoY.ChaveNotaFiscal2 = numeroNotaFiscalDois.Chave;

            return segmentoY;
        }

        private BancoBanrisulCob240SegmentoY3 ObterSegmentoY3(DocumentoCobranca documento, string loteServico)
        {
            // The email segment needs both the document's flag and a non-empty payer address.
            // Otherwise nothing is counted or numbered.
            if (!documento.BancoEnviaBoletoPorEmail)
                return null;

            if (string.IsNullOrEmpty(documento.Sacado.EnderecoDeEmail))
                return null;

            TotalRegistroLote++;

            var segmentoY = new BancoBanrisulCob240SegmentoY3
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = loteServico,
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                CodigoRegistroOpcional = "03",
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                Email = documento.Sacado.EnderecoDeEmail
            };

            return segmentoY;
        }

        private BancoBanrisulCob240SegmentoR ObterSegmentoR(DocumentoCobranca documento, string loteServico)
        {
            // Only fine and discount messages addressed to the remittance (alone or with the
            // boleto) can produce an R segment.
            var tiposDeMensagens = new List<TipoMensagemEnum>
            {
                TipoMensagemEnum.Multa,
                TipoMensagemEnum.Desconto
            };

            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.Remessa,
                DestinoMensagenEnum.BoletoERemessa,
            };

            var mensagens = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();
            if (mensagens.Count == 0)
                return null;

            // Discount 1 travels in segment P through PreencherDesconto1, so only codes above 1
            // are kept here; codes 2 and 3 are then placed below.
            var descontos = mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && x.Codigo > 1).OrderBy(x => x.Codigo).ToList();
            var segmentoMulta = mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Multa);

            // The lifted comparison is only true when a fine exists with value 0. A missing fine
            // compares false, so that case does not return null here.
            if (!descontos.Any() && segmentoMulta?.Valor == 0)
                return null;

            // The sequence number and the record count are only consumed once the segment is
            // certain to be returned.
            var segmentoR = new BancoBanrisulCob240SegmentoR
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = loteServico,
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa
            };
            TotalRegistroLote++;

            // A discount found with Codigo 2 always passes the positive check, so this works as a
            // null test.
            var desconto2 = descontos.FirstOrDefault(x => x.Codigo == 2);
            if (desconto2?.Codigo > 0)
            {
                segmentoR.CodigoDesconto2 = desconto2.CodigoInstrucao;
                segmentoR.ValorDesconto2 = desconto2.Valor;
                segmentoR.DataDesconto2 = desconto2.Data.ToString("ddMMyyyy");
            }

            var desconto3 = descontos.FirstOrDefault(x => x.Codigo == 3);
            if (desconto3?.Codigo > 0)
            {
                segmentoR.CodigoDesconto3 = desconto3.CodigoInstrucao;
                segmentoR.ValorDesconto3 = desconto3.Valor;
                segmentoR.DataDesconto3 = desconto3.Data.ToString("ddMMyyyy");
            }


            // A missing fine, or one with value 0 or less, ends here with only the discount fields
            // set.
            if (!(segmentoMulta?.Valor > 0))
                return segmentoR;

            segmentoR.CodigoMulta = segmentoMulta.CodigoInstrucao;
            segmentoR.DataMulta = segmentoMulta.Data.ToString("ddMMyyyy");
            // When the instruction code equals the numeric code of TipoMultaEnum.Percentual, the
            // percentage is sent; otherwise the amount is. Either way it is formatted with two
            // decimals and passed through RemoveCharacter with the separator characters.
            segmentoR.ValorMulta = segmentoMulta.CodigoInstrucao == TipoMultaEnum.Percentual.To<int>().ToString() ?
                segmentoMulta.Percentual.ToString("N2").RemoveCharacter(",.", "")
                : segmentoMulta.Valor.ToString("N2").RemoveCharacter(",.", "");
            
            return segmentoR;
        }

        private BancoBanrisulCob240HeaderLote ObterHeaderLote()
        {
            // Agency and account keep only the text before the first dot, e.g. "0123.4" gives
            // "0123". A value without a dot is kept whole.
            var headerLote = new BancoBanrisulCob240HeaderLote
            {
                Banco = ContaCorrenteCobranca.Banco,
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('.')[0],
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('.')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                DataGeracao = DateTime.Now.Date,
                LayoutLote = "060",
                LoteDeServico = ObterLoteDeServico().ToString(),
                TipoOperacao = "R",
                TipoServico = AcaoRemessaEntradaTitulo,
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.ToUpper().RemovaSimbolos().NoAccents(),
                TipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                NumeroInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                NumeroRemessa = ContaCorrenteCobranca.NumeroRemessa.To<string>(),
            };
            // The agreement code is tested after removing symbols, leading zeros and blanks: "000"
            // leaves nothing and is not written, while "00123" passes. The value written keeps its
            // leading zeros and only loses symbols and spaces.
            if (ContaCorrenteCobranca.CodigoConvenio?.RemovaSimbolos()?.TrimStart('0').Trim() is { } codigoConvenio
                    && string.IsNullOrEmpty(codigoConvenio) == false)
            {
                headerLote.CodigoConvenio = ContaCorrenteCobranca.CodigoConvenio
                                                .RemovaSimbolos()
                                                .RemovaEspacos();
            }

            // The lot header counts as the lot's first record.
            TotalRegistroLote++;
            return headerLote;
        }

        private BancoBanrisulCob240SegmentoP ObterSegmentoP(DocumentoCobranca documento)
        {
            // Counted and numbered for every document, since a P segment is always produced.
            TotalRegistroLote++;
            var segmentoP = new BancoBanrisulCob240SegmentoP
            {
                Banco = ContaCorrenteCobranca.Banco,
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('.')[0],
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('.')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                CodigoCarteira = ContaCorrenteCobranca.Carteira.Codigo.TrimStart('0'),
                DataVencimento = documento.DataVencimento.To<DateTime>(),
                Aceito = documento.Aceito,
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                NumeroDocumento = documento.NumeroDocumento.RemoveCharacter("_", ""),
                UsoDaEmpresa = documento.NumeroControle,
                DataEmissao = documento.DataDocumento.To<DateTime>(),
                ValorDoTitulo = documento.ValorDocumento,
                CodigoMoeda = "9",
                TipoDocumento = "1",
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                EmissaoBoleto = documento.BancoEmiteBoleto ? "1" : "2",
                DistribuicaoBoleto = documento.GerarQrCodePix ? ObterTipoDeDistribuicaoBoletoQrCodePix(documento) : ObterTipoDeDistribuicaoBoleto(documento),
                EspecieTitulo = documento.TipoDocumento,
                FormaDeCadastramento = "1",
                ValorAbatimento = documento.ValorAbatimento,
                CodigoEspecieCobranca = ObterEspecieCobranca(documento),
                AutorizaPagtoParceial = "1",
                NossoNumero = documento.NossoNumero.NoSimbols(),
            };

            // For a new title that the bank prints or numbers, NossoNumero becomes zeros of the
            // same length, e.g. six digits give "000000". PadLeft never shortens, so an empty
            // NossoNumero becomes "0".
            if ((documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) && ContaCorrenteCobranca.AcaoRemessa == AcaoRemessaEntradaTitulo)
            {
                var tamanhoDoNossoNumero = documento.NossoNumero.NoSimbols().Length;
                segmentoP.NossoNumero = "0".PadLeft(tamanhoDoNossoNumero, '0'.To<char>());
            }

            // Write-off/return code and days are only sent when a positive code is set; otherwise
            // those fields keep their defaults.
            if (documento.CodigoBaixaDevolucao > 0)
            {
                segmentoP.CodigoBaixaDevolucao = documento.CodigoBaixaDevolucao.ToString();
                segmentoP.DiasParaBaixaDevolucao = documento.DiasParaBaixaDevolucao.ToString();
            }

            // Each helper fills only its own group of fields, so their order does not matter.
            PreencherDesconto1(documento, segmentoP);
            PreencherJuros(documento, segmentoP);
            PreencherProtesto(documento, segmentoP);

            // The collecting-agency fields are only filled when the document's CendenteDifBoleto
            // flag is set.
            if (!documento.CendenteDifBoleto)
                return segmentoP;

            // AgenciaCobranca expects the form "agency-digit". The second part is read by index 1,
            // and stays unset when the value has no hyphen.
            segmentoP.AgenciaCobranca = documento.AgenciaCedente?.Split('-')[0];
            segmentoP.AgenciaCobrancaDac = documento.AgenciaCedente?.Split('-').ElementAtOrDefault(1);
            return segmentoP;
        }

        private string ObterTipoDeDistribuicaoBoleto(DocumentoCobranca documento)
        {
            // Both "bank sends" cases map to 1 and both email cases to 3. EmpresaEmiteEnvia and
            // any unlisted value map to 2.
            switch (documento.TipoEmissaoDistribuicaoTituloEnum)
            {
                case TipoEmissaoDistribuicaoTituloGenericoEnum.BancoEmiteEnvia:
                case TipoEmissaoDistribuicaoTituloGenericoEnum.EmpresaEmiteBancoEnvia:
                    return "1";
                case TipoEmissaoDistribuicaoTituloGenericoEnum.BancoEmiteEnviaEmail:
                case TipoEmissaoDistribuicaoTituloGenericoEnum.EmpresaEmiteBancoEnviaEmail:
                    return "3";
                case TipoEmissaoDistribuicaoTituloGenericoEnum.EmpresaEmiteEnvia:
                default:
                    return "2";
            }
        }

        private string ObterTipoDeDistribuicaoBoletoQrCodePix(DocumentoCobranca documento)
        {
            // Only EmpresaEmiteEnvia gets "P"; every other distribution type, including unlisted
            // ones, gets "Q".
            switch (documento.TipoEmissaoDistribuicaoTituloEnum)
            {
                case TipoEmissaoDistribuicaoTituloGenericoEnum.EmpresaEmiteEnvia:
                    return "P"; // P – Carteira emite e envia o boleto com campo de pix no qr-code
                default:
                    return "Q"; // Q – Carteira emite e envia o boleto qr-code para pagamento conciliado ao título via webhook, sem chave PIX no campo qr-code.
            }
        }

        private string ObterEspecieCobranca(DocumentoCobranca documento)
        {
            // Keyed on the document's own Carteira text, not the account's carteira. Any other
            // value, null included, falls to the same code as "1".
            switch (documento.Carteira)
            {
                case "1":
                    return "805076"; // CADASTRO SIMPLIFICADO
                case "4":
                    return "603015"; // Desconto
                case "5":
                    return "603279"; // NIP Duplicata de Serviço
                default:
                    return "805076"; //CADASTRO SIMPLIFICADO
            }
        }

        private string ObterCodigoCarteira(ModalidadeDeBoletoEnum modalidadeDeCobranca)
        {
            // Maps the boleto modality to a carteira digit; any unlisted modality falls back to
            // "1", like Normal.
            switch (modalidadeDeCobranca)
            {
                case ModalidadeDeBoletoEnum.Normal:
                    return "1";
                case ModalidadeDeBoletoEnum.Descontado:
                    return "4";
                case ModalidadeDeBoletoEnum.Vinculado:
                    return "2";
                case ModalidadeDeBoletoEnum.Garantia:
                    return "3";
                default:
                    return "1";
            }
        }

        private static void PreencherDesconto1(DocumentoCobranca documento, BancoBanrisulCob240SegmentoP segmentoP)
        {
            var destinoMensagem = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.Remessa,
                DestinoMensagenEnum.BoletoERemessa,
            };
            // Only the discount numbered 1 goes into segment P; the ones numbered 2 and 3 go into
            // segment R.
            var desconto = documento.Mensagens
                .FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagem.Contains(d.DestinoEnum) && d.Codigo == 1);

            if (desconto == null)
                return;

            segmentoP.CodigoDesconto1 = desconto.CodigoInstrucao;
            segmentoP.DataDesconto1 = desconto.Data.ToString("ddMMyyyy");
            segmentoP.ValorDesconto1 = desconto.Valor;
        }

        private static void PreencherProtesto(DocumentoCobranca documento, BancoBanrisulCob240SegmentoP segmentoP)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.Remessa,
                DestinoMensagenEnum.BoletoERemessa,
            };

            // The first protest message destined for the remittance supplies the code and days.
            // Without one, the numeric value of NaoProtestar is sent and the days are left unset.
            var protesto = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(d.DestinoEnum));
            if (protesto != null)
            {
                segmentoP.CodigoProtesto = protesto.CodigoInstrucao;
                segmentoP.DiasProtesto = protesto.DiasAplicar.To<string>();
            }
            else
            {
                segmentoP.CodigoProtesto = TipoInstrucaoProtestoEnum.NaoProtestar.To<int>().ToString();
            }
        }

        private static void PreencherJuros(DocumentoCobranca documento, BancoBanrisulCob240SegmentoP segmentoP)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.Remessa,
                DestinoMensagenEnum.BoletoERemessa
            };

            // The first interest message destined for the remittance is used. The amount is sent
            // when its instruction code equals the numeric value of ValorPorDia; otherwise the
            // percentage is sent.
            var juros = documento.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(d.DestinoEnum));
            if (juros != null)
            {
                segmentoP.CodigoJuros = juros.CodigoInstrucao;
                segmentoP.DataJuros = juros.Data.ToString("ddMMyyyy");
                var valor = juros.CodigoInstrucao == TipoJurosPorAtrasoEnum.ValorPorDia.To<int>().ToString() ? juros.Valor : juros.Percentual;
                segmentoP.JurosDia = valor;
            }
            else
            {
                // With no interest message only the code "3" is written, with no date or rate.
                segmentoP.CodigoJuros = "3";
            }
        }

        private BancoBanrisulCob240SegmentoQ ObterSegmentoQ(DocumentoCobranca documento)
        {
            // Counted and numbered for every document, like segment P.
            TotalRegistroLote++;
            var segmentoQ = new BancoBanrisulCob240SegmentoQ
            {
                Banco = ContaCorrenteCobranca.Banco,
                TipoInscricaoSacado = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
                InscricaoSacado = documento.Sacado.CnpjCpf.RemovaSimbolos(),
                NomeDoSacado = documento.Sacado.Nome.ToUpper().RemoverAcentos().NoAccents(),
                EnderecoDoSacado = ObterEnderecoCompletoSacado(documento),
                BairroSacado = documento.Sacado.BairroDoFavorecido.ToUpper().RemoverAcentos().NoAccents(),
                CepSacado = documento.Sacado.Cep.RemovaSimbolos(),
                CidadeSacado = documento.Sacado.Cidade.ToUpper().RemoverAcentos().NoAccents(),
                UfSacado = documento.Sacado.Uf.ToUpper(),
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                TipoInscricaoSacador = ObterTipoDeInscricaoSacador(documento),
                InscricaoSacador = documento.SacadorAvalista.CnpjCpf?.RemovaSimbolos(),
                NomeDoSacador = documento.SacadorAvalista.Nome?.ToUpper().NoAccents(),
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>()
            };

            return segmentoQ;
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // string.Concat treats null pieces as empty. With type "RUA", street "FLORES", number
            // "10" and no complement, the pieces join to "RUA FLORES, 10 - ", which the Trim below
            // turns into "RUA FLORES, 10 -".
            var sequenciadorEnderecoCompleto = new[]
            {
                documento.Sacado.TipoDeEndereco?.NoAccents(),
                " ",
                documento.Sacado?.Endereco?.NoAccents(),
                ", ",
                documento.Sacado.NumeroDoEndereco?.NoAccents(),
                " - ",
                documento.Sacado.ComplementoDoEndereco?.NoAccents()
            };

            var enderecoCompleto = string.Concat(sequenciadorEnderecoCompleto).Trim();
            enderecoCompleto = enderecoCompleto.TrimStart();
            return enderecoCompleto;
        }

        private string ObterTipoDeInscricaoSacador(DocumentoCobranca documento)
        {
            // Without a guarantor document number the inscription type is blank instead of the
            // "99" that ObterTipoDeInscricao would return.
            return string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf) ? "" : ObterTipoDeInscricao(documento.SacadorAvalista.TipoDeInscricao);
        }

        /// <summary>
        /// Pre-increment, so the first call returns 1.
        /// </summary>
        private int ObterLoteDeServico() => ++LoteDeRegistro;

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            // The lot trailer must be added before the file trailer is built, because the file
            // trailer's record total counts the list as it stands then.
            var trailerDoLote = ObterTrailerDoLote(listaDeRegistros);
            listaDeRegistros.Add(trailerDoLote);
            var trailer = ObterTrailer(listaDeRegistros);
            listaDeRegistros.Add(trailer);
        }

        private BancoBanrisulCob240Trailer ObterTrailer(List<object> listaDeRegistros)
        {
            // Counts lot headers by exact type, which gives 1 with the single lot written here.
            var quantidadeDeLotes = listaDeRegistros
                .Where(x => x.GetType() == typeof(BancoBanrisulCob240HeaderLote))
                .Cast<BancoBanrisulCob240HeaderLote>()
                .Count();

            // The trailer being built is not yet in the list, hence the +1. Header, lot header,
            // one P, one Q and the lot trailer make 5 entries, so "6" is written.
            var quantidadeDeRegistros = listaDeRegistros.Count + 1;

            var trailer = new BancoBanrisulCob240Trailer
            {
                Banco = ContaCorrenteCobranca.Banco,
                QuantidadeLote = quantidadeDeLotes.To<string>(),
                QuantidadeRegistro = quantidadeDeRegistros.To<string>(),
            };
            return trailer;
        }

        private BancoBanrisulCob240TrailerLote ObterTrailerDoLote(List<object> listaDeRegistros)
        {
            // Counts the lot trailer itself. Two documents with only P and Q give 1 (lot header) +
            // 4 + 1 = 6.
            TotalRegistroLote++;
            var header = (BancoBanrisulCob240HeaderLote)listaDeRegistros.FirstOrDefault(x => x.GetType() == typeof(BancoBanrisulCob240HeaderLote));
            // Titles and their total are taken from every object of exact type SegmentoP in the
            // list, and ValorDoTitulo is summed over them.
            var quantidadeTitulosCobrancaSimples = listaDeRegistros.Count(x => x.GetType() == typeof(BancoBanrisulCob240SegmentoP));
            var titulosCobrancaSimples = listaDeRegistros
                .Where(x => x.GetType() == typeof(BancoBanrisulCob240SegmentoP))
                .Cast<BancoBanrisulCob240SegmentoP>();

            var valorDosTitulosCobrancaSimples = titulosCobrancaSimples
                .Sum(x => x.ValorDoTitulo);

            var registro = new BancoBanrisulCob240TrailerLote
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = header?.LoteDeServico,
                QuantidadeRegistroLote = TotalRegistroLote.ToString(),
                QuantidadeTituloCobrancaSimples = quantidadeTitulosCobrancaSimples.ToString(),
                ValorTituloCobrancaSimples = valorDosTitulosCobrancaSimples
            };

            return registro;
        }

        private BancoBanrisulCob240Header ObterRegistroHeaderArquivo()
        {
            // The file header is neither counted in TotalRegistroLote nor given a sequence number.
            var header = new BancoBanrisulCob240Header
            {
                Banco = ContaCorrenteCobranca.Banco,
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('.')[0],
                Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('.')[0],
                ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                TipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                NumeroInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos().NoAccents(),
                CodigoRemessaRetorno = Arquivos.EnumTipoDeArquivo.Remessa.To<int>(),
                DataGeracao = DateTime.Today,
                HoraGeracao = DateTime.Now.ToString("HHmmss"),
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.ToUpper().RemoverAcentos().NoSimbols(),
                NomeDoBanco = "BANCO BANRISUL",
                SequencialArquivo = ContaCorrenteCobranca.NumeroRemessa.ToString(),
                LayoutArquivo = "103",
            };

            // Same agreement-code rule as the lot header: checked without leading zeros and
            // blanks, written with them kept.
            if (ContaCorrenteCobranca.CodigoConvenio?.RemovaSimbolos()?.TrimStart('0').Trim() is { } codigoConvenio
                && string.IsNullOrEmpty(codigoConvenio) == false)
            {
                header.CodigoConvenio = ContaCorrenteCobranca.CodigoConvenio
                                            .RemovaSimbolos()
                                            .RemovaEspacos();
            }

            return header;
        }

        /// <summary>
        /// Feeds SequencialRegistroLote of every segment, pre-incremented so numbering starts at 1.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo() => ++SequencialRegistroArquivo;

        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            // CNPJ maps to "2" and CPF to "1"; any other inscription type is sent as "99".
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";
                default:
                    return "99";
            }
        }
    }
}
