// STAND-IN : remplaçant local de la plateforme e-PMSI et du serveur e-POP, qui ne sont pas disponibles ici.
// Ce n'est pas le serveur réel : un petit serveur HTTP qui écoute sur 127.0.0.1 et
//  - répond "OK" au test de connexion (GET),
//  - accepte un fichier transmis (POST .../basket?fichier=NOM) et l'enregistre dans le dossier de réception,
//  - joue le proxy pour le service des versions (GET http://.../Basket.asmx?...) : renvoie le fichier des versions.
// Usage : mono ePMSIServeur.exe <port> <dossier de réception> <fichier des versions>
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Quatevia.Stubs
{
    public class ServeurEPMSI
    {
        private readonly TcpListener _ecoute;
        private readonly string _dossierReception;
        private readonly string _fichierVersions;
        private Thread _thread;

        public ServeurEPMSI(int port, string dossierReception, string fichierVersions)
        {
            _ecoute = new TcpListener(IPAddress.Loopback, port);
            _dossierReception = dossierReception;
            _fichierVersions = fichierVersions;
        }

        /// <summary>Port réellement écouté (utile avec le port 0)</summary>
        public int Port
        {
            get { return ((IPEndPoint)_ecoute.LocalEndpoint).Port; }
        }

        public void Demarrer()
        {
            Directory.CreateDirectory(_dossierReception);
            _ecoute.Start();
            _thread = new Thread(Boucle) { IsBackground = true };
            _thread.Start();
        }

        public void Arreter()
        {
            _ecoute.Stop();
        }

        private void Boucle()
        {
            try
            {
                while (true)
                {
                    using (TcpClient client = _ecoute.AcceptTcpClient())
                    {
                        try { Traiter(client.GetStream()); }
                        catch (IOException) { }
                    }
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        private void Traiter(NetworkStream flux)
        {
            string[] requete = LireLigne(flux).Split(' ');
            Dictionary<string, string> entetes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string ligne;
            while ((ligne = LireLigne(flux)) != "")
            {
                int i = ligne.IndexOf(':');
                entetes[ligne.Substring(0, i).Trim()] = ligne.Substring(i + 1).Trim();
            }
            byte[] corps = new byte[entetes.ContainsKey("Content-Length") ? int.Parse(entetes["Content-Length"]) : 0];
            for (int lu = 0; lu < corps.Length; )
            {
                int n = flux.Read(corps, lu, corps.Length - lu);
                if (n == 0) break;
                lu += n;
            }

            string reponse = "OK";
            string cible = requete[1];
            Console.WriteLine(requete[0] + " " + cible);
            if (requete[0] == "POST")
            {
                string nom = Path.GetFileName(Uri.UnescapeDataString(cible.Substring(cible.IndexOf("fichier=") + 8)));
                File.WriteAllBytes(Path.Combine(_dossierReception, nom), corps);
            }
            else if (cible.Contains("Basket.asmx"))
            {
                reponse = File.Exists(_fichierVersions) ? File.ReadAllText(_fichierVersions) : "";
            }

            byte[] octets = Encoding.UTF8.GetBytes(reponse);
            byte[] entete = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: " + octets.Length + "\r\nConnection: close\r\n\r\n");
            flux.Write(entete, 0, entete.Length);
            flux.Write(octets, 0, octets.Length);
        }

        private static string LireLigne(Stream flux)
        {
            StringBuilder ligne = new StringBuilder();
            int c;
            while ((c = flux.ReadByte()) >= 0 && c != '\n')
            {
                if (c != '\r') ligne.Append((char)c);
            }
            return ligne.ToString();
        }

        public static void Main(string[] args)
        {
            ServeurEPMSI serveur = new ServeurEPMSI(int.Parse(args[0]), args[1], args.Length > 2 ? args[2] : "");
            serveur.Demarrer();
            Console.WriteLine("Stand-in e-PMSI/e-POP à l'écoute sur 127.0.0.1:" + serveur.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
