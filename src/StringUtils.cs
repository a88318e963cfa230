/*
 * String helpers shared by the payload code.
 */
public static class StringUtils {
    // Returns the characters of text from index start up to, not including, end.
    public static string CutsString(string text, int start, int end) {
        return text.Substring(start, end - start);
    }
}
