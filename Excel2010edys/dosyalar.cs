/*
 * Describes one file to be sent: id, name, full path, description and whether it is the main
 * document. Both constructors leave every string set.
 */
using System.Collections.Generic;
namespace Excel2010edys
{
    public class dosyalar
    {
        public string dosyaId { get; set; }        // dosya id
        public string dosyaAdi { get; set; }        // dosya ismi
        public string dosyatamyol { get; set; }        // dosya tam yolu
        public string dosyaAciklama { get; set; }
        public bool anayazi { get; set; }
        public static List<dosyalar> dosyaListesi = new List<dosyalar>();

        /// <summary>
        /// Strings start as empty rather than null, so a default instance has no null properties.
        /// </summary>
        public dosyalar()
        {
            dosyaId = "";
            dosyaAdi = "";
            dosyatamyol = "";
            dosyaAciklama = "";
            anayazi = false;
        }

        /// <summary>
        /// The description parameter comes before the path, unlike the property order.
        /// Ribbon1.gonder passes ("", "anayazi.pdf", "Ana Dosya", fileName, true), so fileName
        /// lands in dosyatamyol.
        /// </summary>
        public dosyalar(string dosyaId, string dosyaAdi, string dosyaAciklama, string dosyatamyol, bool anayazi)
        {
            this.dosyaId = dosyaId;
            this.dosyaAdi = dosyaAdi;
            this.dosyaAciklama = dosyaAciklama;
            this.dosyatamyol = dosyatamyol;
            this.anayazi = anayazi;
        }
    }
}
