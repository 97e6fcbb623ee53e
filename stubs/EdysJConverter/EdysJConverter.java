// Stand-in for the Java document converter that JConverterController starts (java -jar
// EdysJConverter.jar beside EdysServices.exe). It reads DocConverterPort and TmpDir2 from
// EdysServices.exe.config in its own folder, listens on 127.0.0.1 and speaks DocConverter's line
// protocol: "1name" converts TmpDir2/name to name.pdf, "2name" to name.txt (XHTML for
// spreadsheets, presentations and drawings); the answer is "ok" or "er", and the source is
// deleted after. The conversion is handed to LibreOffice (soffice --headless --convert-to).
import java.io.*;
import java.net.*;
import java.nio.charset.StandardCharsets;
import java.nio.file.*;
import java.util.*;
import java.util.concurrent.TimeUnit;
import java.util.regex.*;

public class EdysJConverter {
    static final List<String> TEXTS = Arrays.asList("odt", "ott", "sxw", "stw", "doc", "dot", "html", "htm", "lwp", "txt", "wpd", "docx", "docm", "dotx", "dotm", "fodt", "uot", "uof", "wps", "hwp", "rtf");
    static final List<String> SPREADSHEETS = Arrays.asList("ods", "ots", "sxc", "stc", "xls", "xlc", "xlw", "xlk", "xlt", "csv", "xlsx", "xlsm", "xltx", "xltm", "fods", "uos", "xlsb", "xml", "dif", "slk", "sylk");
    static final List<String> PRESENTATIONS = Arrays.asList("odp", "otp", "sxi", "sti", "sxd", "ppt", "pot", "pptx", "pptm", "ppsx", "potm", "potx", "fodp", "uop", "pps");
    static final List<String> DRAWINGS = Arrays.asList("odg", "otg", "std", "sgv", "fodg", "wpg", "dxf", "emf", "eps", "met", "pct", "pict", "sgf", "svm", "wmf", "pbm", "pcx", "pgm", "png", "jpg", "jpeg", "jtif", "jif", "jpe", "ppm", "psd", "ras", "svg", "tga", "tif", "tiff", "vsd", "xbm", "xpm", "gif", "bmp");

    static Path saveFolder;
    static Path profile;

    public static void main(String[] args) throws Exception {
        Path folder = Paths.get(EdysJConverter.class.getProtectionDomain().getCodeSource().getLocation().toURI()).getParent();
        String config = new String(Files.readAllBytes(folder.resolve("EdysServices.exe.config")), StandardCharsets.UTF_8);
        int port = Integer.parseInt(setting(config, "DocConverterPort"));
        saveFolder = Paths.get(setting(config, "TmpDir2")).toAbsolutePath().normalize();
        profile = Paths.get(System.getProperty("java.io.tmpdir"), "edysjconverter-" + port);
        try (ServerSocket server = new ServerSocket(port, 50, InetAddress.getByName("127.0.0.1"))) {
            while (true) {
                Socket client = server.accept();
                new Thread(() -> serve(client)).start();
            }
        }
    }

    static String setting(String config, String key) {
        Matcher m = Pattern.compile("key=\"" + key + "\"\\s+value=\"([^\"]*)\"").matcher(config);
        if (!m.find()) throw new IllegalStateException(key + " is not in EdysServices.exe.config");
        return m.group(1);
    }

    static void serve(Socket client) {
        try (Socket c = client) {
            BufferedReader in = new BufferedReader(new InputStreamReader(c.getInputStream(), StandardCharsets.UTF_8));
            Writer out = new OutputStreamWriter(c.getOutputStream(), StandardCharsets.UTF_8);
            String line = in.readLine();
            if (line == null || line.isEmpty()) return;
            Path source = saveFolder.resolve(line.substring(1)).normalize();
            boolean inside = source.startsWith(saveFolder) && !source.equals(saveFolder);
            boolean ok = false;
            if (inside && line.charAt(0) == '1') ok = convert(source, "pdf", "pdf", source + ".pdf");
            else if (inside && line.charAt(0) == '2') ok = convertText(source);
            out.write(ok ? "ok\r\n" : "er\r\n");
            out.flush();
            if (inside) Files.deleteIfExists(source);
        } catch (Exception e) {
            System.err.println("EdysJConverter: " + e);
        }
    }

    static boolean convertText(Path source) throws Exception {
        String name = source.getFileName().toString();
        String extension = name.substring(name.lastIndexOf('.') + 1).toLowerCase();
        if (TEXTS.contains(extension)) return convert(source, "txt", "txt:Text (encoded):UTF8", source + ".txt");
        if (SPREADSHEETS.contains(extension)) return convert(source, "html", "html:XHTML Calc File", source + ".txt");
        if (PRESENTATIONS.contains(extension)) return convert(source, "html", "html:XHTML Impress File", source + ".txt");
        if (DRAWINGS.contains(extension)) return convert(source, "html", "html:XHTML Draw File", source + ".txt");
        return false;
    }

    /** One LibreOffice at a time: they share one profile. */
    static synchronized boolean convert(Path source, String outExtension, String filter, String target) throws Exception {
        if (!Files.isRegularFile(source) || !source.getFileName().toString().contains(".")) return false;
        Path work = Files.createTempDirectory("edysjconverter");
        try {
            Process soffice = new ProcessBuilder("soffice", "-env:UserInstallation=" + profile.toUri(), "--headless", "--norestore",
                    "--convert-to", filter, "--outdir", work.toString(), source.toString())
                    .redirectErrorStream(true).redirectOutput(ProcessBuilder.Redirect.DISCARD).start();
            if (!soffice.waitFor(180, TimeUnit.SECONDS)) {
                soffice.destroyForcibly();
                return false;
            }
            String base = source.getFileName().toString();
            Path produced = work.resolve(base.substring(0, base.lastIndexOf('.')) + "." + outExtension);
            if (!Files.isRegularFile(produced)) return false;
            Files.move(produced, Paths.get(target), StandardCopyOption.REPLACE_EXISTING);
            return true;
        } finally {
            try (DirectoryStream<Path> left = Files.newDirectoryStream(work)) {
                for (Path p : left) Files.deleteIfExists(p);
            }
            Files.deleteIfExists(work);
        }
    }
}
