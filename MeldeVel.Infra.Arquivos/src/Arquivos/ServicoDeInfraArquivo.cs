/*
 * Handles file-system work for folders of bank files. It lists files by semicolon-separated
 * wildcard patterns, reads, writes, copies and hashes files, and moves files into Importados,
 * Processados or Erros subfolders dated by today's year, month and day. Writes and moves go
 * through ObterNovoNomeParaOArquivo, which adds a counter to the name when the target already
 * exists. Paths are made absolute with Path.GetFullPath, which resolves relative paths against the
 * process's current directory.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace MeldeVel.Infra.Arquivos.Arquivos
{
    public class ServicoDeInfraArquivo : IServicoDeInfraArquivo
    {
        #region Constantes
        /// <summary>
        /// The trailing semicolon gives an empty entry, which the split in BuscarArquivos drops,
        /// leaving only "*.*".
        /// </summary>
        private readonly string _filtroParaTodosOsArquivos = "*.*;";
        #endregion

        #region Campos

        private readonly string _diretorioParaImportados = "Importados";
        private readonly string _diretorioParaErro = "Erros";
        private readonly string _diretorioParaProcessado = "Processados";
        #endregion

        #region Implementacoes_IServicoDeInfraArquivo

        public string[] BuscarArquivos(string caminho, string filtros = null)
        {
            var diretorioOrigem = new DirectoryInfo(caminho);

            if (!diretorioOrigem.Exists)
                throw new Exception("Diretório de retorno [" + caminho + "] não encontrado");

            // A null, empty or blank filter falls back to listing every file.
            filtros = string.IsNullOrEmpty(filtros?.Trim()) ? _filtroParaTodosOsArquivos : filtros;

            // Each pattern is searched separately in the top folder only, so a file matching two
            // patterns is listed twice. Names match as Windows matches them, in any case ("*.ofx"
            // takes EXT_1.OFX) and "*.*" taking every file.
            var todosOsArquivos = diretorioOrigem.GetFiles("*", SearchOption.TopDirectoryOnly);
            // Each pattern becomes an anchored, case-insensitive regex. For example, "ret?.txt" is
            // escaped to "ret\?\.txt", then "\?" becomes "." and "\*" becomes ".*", giving
            // "^ret.\.txt$". That regex takes RET1.TXT but not ret12.txt.
            var arquivos = filtros.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(filter => new Regex("^" + Regex.Escape(filter == "*.*" ? "*" : filter).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase))
                .SelectMany(padrao => todosOsArquivos.Where(arquivo => padrao.IsMatch(arquivo.Name)))
                .Select(x => x.FullName).ToArray();

            return arquivos;
        }

        public byte[] LerArquivo(string caminho)
        {
            return File.ReadAllBytes(caminho);
        }

        /// <summary>
        /// Writes to the path that ObterNovoNomeParaOArquivo returns and returns that path. Callers
        /// must use the returned path, because it can differ from arquivo.
        /// </summary>
        public string EscreverArquivo(string arquivo, string conteudo)
        {
            var nomeArquivoComNovoNome = ObterNovoNomeParaOArquivo(arquivo);

            File.WriteAllText(nomeArquivoComNovoNome, conteudo);

            return nomeArquivoComNovoNome;
        }

        /// <summary>
        /// Returns the path unchanged when no file exists there. Otherwise it counts the files in
        /// the same folder that match the name, then "*", then the extension, and adds that count
        /// plus one to the name. For example, with ret.txt and ret_2.txt present, "ret*.txt"
        /// matches two files, so the result is ret_3.txt in the same folder.
        /// </summary>
        private string ObterNovoNomeParaOArquivo(string arquivo)
        {
            FileInfo arquivoInfo = new FileInfo(arquivo);

            if (!arquivoInfo.Exists)
                return arquivo;

            string filtro = arquivoInfo.Name.Replace(arquivoInfo.Extension, "");
            filtro = $"{filtro}*{arquivoInfo.Extension}";

            string[] arquivos = BuscarArquivos(arquivoInfo.DirectoryName, filtro);
            string novoNomeDoArquivo = string.Format("{0}_{1}{2}", arquivoInfo.Name.Replace(arquivoInfo.Extension, ""), arquivos.Length + 1, arquivoInfo.Extension);

            return Combinar(arquivoInfo.DirectoryName, novoNomeDoArquivo);
        }

        public string EscreverArquivo(string arquivo, byte[] conteudo)
        {
            var arquivoNomeComNovoNome = ObterNovoNomeParaOArquivo(arquivo);

            File.WriteAllBytes(arquivoNomeComNovoNome, conteudo);

            return arquivoNomeComNovoNome;
        }

        public string EscreverArquivo(string arquivo, List<string> linhasDoArquivo)
        {
            var arquivoNomeComNovoNome = ObterNovoNomeParaOArquivo(arquivo);

            File.WriteAllLines(arquivoNomeComNovoNome, linhasDoArquivo);

            return arquivoNomeComNovoNome;
        }


        public string Combinar(string caminho1, string caminho2)
        {
            // GetFullPath makes a relative first part absolute. If caminho2 is itself rooted,
            // Path.Combine returns caminho2 alone.
            var caminho1normalizado = Path.GetFullPath(caminho1);

            return Path.Combine(caminho1normalizado, caminho2);
        }

        public string CombinarComAnoMesDia(string caminho)
        {
            var caminhoCombinadoNormalizado = Path.GetFullPath(caminho);

            return Combinar(caminhoCombinadoNormalizado, ObterDiretorioAnoMesDia());
        }

        public string CombinarComCaminhoTemporario(string nomeDoArquivo)
        {
            var caminhoTemporario = Path.GetTempPath();
            return Path.Combine(caminhoTemporario, nomeDoArquivo);
        }

        /// <summary>
        /// Builds three nested folders, for the four-digit year, two-digit month and two-digit day
        /// of the local date at the time of the call.
        /// </summary>
        private string ObterDiretorioAnoMesDia()
        {
            return Path.Combine($"{DateTime.Today:yyyy}", $"{DateTime.Today:MM}", $"{DateTime.Today:dd}");
        }

        public string ObterNomeDoArquivo(string arquivo)
        {
            return Path.GetFileName(arquivo);
        }

        public string ObterExtensaoDoArquivo(string arquivo)
        {
            return Path.GetExtension(arquivo);
        }

        public string ObterDiretorioDoArquivo(string arquivo)
        {
            return Path.GetDirectoryName(arquivo);
        }
        
        /// <summary>
        /// Only the folder of destino is used. The final name comes from the source file's name and
        /// gets a counter if that name is already taken there. The destination folder is created
        /// before the source checks run, so it exists even when those checks throw.
        /// </summary>
        public void MoverPara(string arquivo, string destino)
        {
            var diretorioDestino = new DirectoryInfo(ObterDiretorioDoArquivo(destino));

            if (!diretorioDestino.Exists)
                diretorioDestino.Create();

            if (string.IsNullOrEmpty(arquivo))
                throw new Exception("Arquivo [" + arquivo + "] não informado");

            if (!File.Exists(arquivo))
                throw new Exception("Arquivo [" + arquivo + "] não encontrado");

            string nomeDoArquivo = ObterNomeDoArquivo(arquivo);
            string novoCaminhoEArquivo = Combinar(diretorioDestino.FullName, nomeDoArquivo);
            novoCaminhoEArquivo = ObterNovoNomeParaOArquivo(novoCaminhoEArquivo);

            File.Move(arquivo, novoCaminhoEArquivo);
        }
        
        /// <summary>
        /// Moves a file into Importados/yyyy/MM/dd under its own folder, for example dir/a.txt to
        /// dir/Importados/yyyy/MM/dd/a.txt, or to a numbered name if a.txt is already there.
        /// </summary>
        public void MoverParaImportados(string arquivo)
        {
            var diretorioDoArquivo = ObterDiretorioDoArquivo(arquivo);
            var diretorioDeDestino = Combinar(diretorioDoArquivo, _diretorioParaImportados);
            diretorioDeDestino = CombinarComAnoMesDia(diretorioDeDestino);
            var nomeDoarquivo = ObterNomeDoArquivo(arquivo);
            var destino = Combinar(diretorioDeDestino, nomeDoarquivo);
            MoverPara(arquivo, destino);
        }

        /// <summary>
        /// Uses the same path scheme as MoverParaImportados, under Processados.
        /// </summary>
        public void MoverParaProcessados(string arquivo)
        {
            var diretorioDoArquivo = ObterDiretorioDoArquivo(arquivo);
            var diretorioDeDestino = Combinar(diretorioDoArquivo, _diretorioParaProcessado);
            diretorioDeDestino = CombinarComAnoMesDia(diretorioDeDestino);
            var nomeDoarquivo = ObterNomeDoArquivo(arquivo);
            var destino = Combinar(diretorioDeDestino, nomeDoarquivo);

            MoverPara(arquivo, destino);
        }

        /// <summary>
        /// Uses the same path scheme as MoverParaImportados, under Erros.
        /// </summary>
        public void MoverParaErros(string arquivoOrigem)
        {
            var diretorioOrigemArquivo = ObterDiretorioDoArquivo(arquivoOrigem);
            var diretorioDestino = Combinar(diretorioOrigemArquivo, _diretorioParaErro);
            diretorioDestino = CombinarComAnoMesDia(diretorioDestino);
            var nomeDoarquivo = ObterNomeDoArquivo(arquivoOrigem);
            var destino = Combinar(diretorioDestino, nomeDoarquivo);

            MoverPara(arquivoOrigem, destino);
        }

        public bool VerificaSeOArquivoExiste(string arquivo)
        {
            return !string.IsNullOrEmpty(arquivo) && File.Exists(arquivo);
        }

        /// <summary>
        /// Compares contents by MD5 digest. It returns false when either path is null, empty or
        /// missing, so two missing files are not reported as equal.
        /// </summary>
        public bool VerificaSeOsArquivosSaoIguais(string arquivo1, string arquivo2)
        {
            if (!VerificaSeOArquivoExiste(arquivo1)) return false;
            if (!VerificaSeOArquivoExiste(arquivo2)) return false;

            var hash1 = ObterHashCodeDoArquivo(arquivo1);
            var hash2 = ObterHashCodeDoArquivo(arquivo2);

            return hash2.Equals(hash1);
        }

        /// <summary>
        /// Returns the MD5 digest as 32 lowercase hex characters with no dashes, or an empty string
        /// when the file does not exist. The file is read as a stream rather than loaded whole.
        /// </summary>
        public string ObterHashCodeDoArquivo(string arquivo)
        {
            if (!VerificaSeOArquivoExiste(arquivo))
                return string.Empty;

            using (var md5 = MD5.Create())
            {
                string hash;

                using (var stream = File.OpenRead(arquivo))
                {
                    hash = BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLower();
                }

                return hash;
            }
        }

        public bool VerificaSeODiretorioExiste(string camimho)
        {
            return Directory.Exists(camimho);
        }

        /// <summary>
        /// Does nothing when the file is absent.
        /// </summary>
        public void Remover(string caminho)
        {
            if (File.Exists(caminho))
                File.Delete(caminho);
        }

        public FileInfo ObterInformacaoArquivo(string caminho)
        {
            return new FileInfo(caminho);
        }

        /// <summary>
        /// Writes the bytes to exactly caminhoDestino and replaces any file already there. Unlike
        /// EscreverArquivo, it does not pick a new name.
        /// </summary>
        public void CopiarArquivo(string caminhoDestino, byte[] conteudo)
        {
            File.WriteAllBytes(caminhoDestino, conteudo);
        }

        /// <summary>
        /// caminhoDestino is a folder. The copy keeps the source name unless novoNome is given, and
        /// File.Copy throws if the target file already exists.
        /// </summary>
        public string CopiarArquivo(string caminhoOrigem, string caminhoDestino, string novoNome = null)
        {
            novoNome = string.IsNullOrEmpty(novoNome)
                ? ObterNomeDoArquivo(caminhoOrigem)
                : novoNome;

            caminhoDestino = Path.Combine(caminhoDestino, novoNome);
            File.Copy(caminhoOrigem, caminhoDestino);
            return caminhoDestino;
        }

        #endregion Implementacoes_IServicoDeInfraArquivo
    }
}
