// Stand-in for the signature-check helper that ImzaTakipController starts (java -jar
// EdysImzaTakip.jar beside EdysServices.exe). It reads ImzaTakipPort from EdysServices.exe.config
// in its own folder and listens on 127.0.0.1. Packets both ways are "type|msg|tc|len1|len2#"
// followed by len1 and len2 bytes. Type 5 is the probe, answered "+OK"; type 3 carries a
// CMS/PKCS#7 signature with its content, checked with BouncyCastle and answered "+OK" or the
// reason, with a short report as bytes. Any other type is answered with an error.
import java.io.*;
import java.net.*;
import java.nio.charset.StandardCharsets;
import java.nio.file.*;
import java.security.Security;
import java.util.*;
import java.util.regex.*;
import org.bouncycastle.cert.X509CertificateHolder;
import org.bouncycastle.cms.*;
import org.bouncycastle.cms.jcajce.JcaSimpleSignerInfoVerifierBuilder;
import org.bouncycastle.jce.provider.BouncyCastleProvider;

public class EdysImzaTakip {
    public static void main(String[] args) throws Exception {
        Security.addProvider(new BouncyCastleProvider());
        Path folder = Paths.get(EdysImzaTakip.class.getProtectionDomain().getCodeSource().getLocation().toURI()).getParent();
        String config = new String(Files.readAllBytes(folder.resolve("EdysServices.exe.config")), StandardCharsets.UTF_8);
        Matcher port = Pattern.compile("key=\"ImzaTakipPort\"\\s+value=\"(\\d+)\"").matcher(config);
        if (!port.find()) throw new IllegalStateException("ImzaTakipPort is not in EdysServices.exe.config");
        try (ServerSocket server = new ServerSocket(Integer.parseInt(port.group(1)), 50, InetAddress.getByName("127.0.0.1"))) {
            while (true) {
                Socket client = server.accept();
                new Thread(() -> serve(client)).start();
            }
        }
    }

    static void serve(Socket client) {
        try (Socket c = client) {
            InputStream in = new BufferedInputStream(c.getInputStream());
            OutputStream out = c.getOutputStream();
            StringBuilder header = new StringBuilder();
            for (int b; (b = in.read()) != '#'; header.append((char) b))
                if (b == -1) return;
            String[] fields = header.toString().split("\\|", -1);
            if (fields.length != 5) return;
            byte[] bytes = in.readNBytes(Integer.parseInt(fields[3]));
            in.readNBytes(Integer.parseInt(fields[4]));
            String[] answer = fields[0].equals("3") ? verify(bytes)
                : fields[0].equals("5") ? new String[] { "+OK", "" }
                : new String[] { "Bilinmeyen paket tipi: " + fields[0], "" };
            byte[] report = answer[1].getBytes(StandardCharsets.UTF_8);
            String msg = answer[0].replace("|", " ").replace("#", " ");
            out.write((fields[0] + "|" + msg + "|" + fields[2] + "|" + report.length + "|0#").getBytes(StandardCharsets.ISO_8859_1));
            out.write(report);
            out.flush();
        } catch (Exception e) {
            System.err.println("EdysImzaTakip: " + e);
        }
    }

    /** "+OK" and a report when every signer's signature over the enclosed content holds. */
    static String[] verify(byte[] signature) {
        try {
            CMSSignedData signed = new CMSSignedData(signature);
            if (signed.getSignedContent() == null) return new String[] { "Imzali icerik yok", "" };
            Collection<SignerInformation> signers = signed.getSignerInfos().getSigners();
            if (signers.isEmpty()) return new String[] { "Imza bulunamadi", "" };
            StringBuilder report = new StringBuilder();
            for (SignerInformation signer : signers) {
                @SuppressWarnings("unchecked")
                Collection<X509CertificateHolder> certificates = signed.getCertificates().getMatches(signer.getSID());
                if (certificates.isEmpty()) return new String[] { "Imzalayan sertifikasi bulunamadi", "" };
                X509CertificateHolder certificate = certificates.iterator().next();
                if (!certificate.isValidOn(new Date())) return new String[] { "Sertifika gecerli degil: " + certificate.getSubject(), "" };
                if (!signer.verify(new JcaSimpleSignerInfoVerifierBuilder().setProvider("BC").build(certificate)))
                    return new String[] { "Imza dogrulanamadi: " + certificate.getSubject(), "" };
                report.append("Imzalayan: ").append(certificate.getSubject()).append("; Algoritma: ").append(signer.getDigestAlgOID()).append('\n');
            }
            byte[] content = (byte[]) signed.getSignedContent().getContent();
            report.append("Icerik: ").append(content.length).append(" bayt");
            return new String[] { "+OK", report.toString() };
        } catch (CMSSignerDigestMismatchException e) {
            return new String[] { "Imzali icerik degistirilmis", "" };
        } catch (Exception e) {
            return new String[] { "Imza okunamadi: " + e.getMessage(), "" };
        }
    }
}
