// Stands in for the content model of the absent native engine pdfcore_dotnet: the content of a page or form read with
// PDFsharp's content reader into elements - text objects (BT...ET), whose runs are the text-showing operators with
// their text decoded through the font, containers (q...Q and form XObjects), and other operators - and written back
// into the content stream once edited.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;

namespace Telranix.Pdf {

internal sealed class EngineContent {
  private static readonly ConditionalWeakTable<PdfPage, EngineContent> PageContents = new ConditionalWeakTable<PdfPage, EngineContent>();

  internal readonly List<EngineElement> Elements = new List<EngineElement>();
  internal bool Modified;

  // A page's content is read once: later calls hand out the same, possibly edited, content.
  internal static EngineContent OfPage(PdfPage page) {
    return PageContents.GetValue(page, p => new EngineContentReader(ContentReader.ReadContent(p), p.Resources, new EngineGState()).Read(false));
  }

  internal static void WriteBack(PdfPage page) {
    if (PageContents.TryGetValue(page, out var content))
      page.Contents.ReplaceContent(content.ToSequence());
  }

  internal CSequence ToSequence() {
    var sequence = new CSequence();
    foreach (var element in Elements) {
      foreach (var item in element.Operators)
        sequence.Add(item);
      if (element.Form != null) {
        var formContent = element.Content.ToSequence().ToContent();
        if (element.Content.Modified) {
          element.Form.Stream.Value = formContent;
          element.Form.Elements.Remove("/Filter");
          element.Form.Elements.Remove("/DecodeParms");
        }
      } else if (element.Content != null) {
        sequence.Add(element.Content.ToSequence());
        if (element.Closing != null)
          sequence.Add(element.Closing);
      }
    }
    return sequence;
  }
}

internal sealed class EngineElement {
  internal PDEElementType Type;
  // The content of the stream the element is written into (a q container's is that of its page or form).
  internal EngineContent Owner;
  // Other: the operator; text: BT, its operators and ET; container: q or Do.
  internal readonly List<CObject> Operators = new List<CObject>();
  internal EngineContent Content;
  internal COperator Closing;
  internal PdfDictionary Form;
  internal readonly List<EngineTextRun> Runs = new List<EngineTextRun>();

  // The run's operator gives way to one that shows nothing but moves as far, so that the text after it stays in place.
  internal void RemoveRun(int index) {
    var run = Runs[index];
    Runs.RemoveAt(index);
    var replacement = new List<CObject>();
    if (run.Operator.OpCode.Name == "\"") {
      replacement.Add(Operator("Tw", run.Operator.Operands[0]));
      replacement.Add(Operator("Tc", run.Operator.Operands[1]));
    }
    if (run.Operator.OpCode.Name != "Tj" && run.Operator.OpCode.Name != "TJ")
      replacement.Add(Operator("T*"));
    if (run.FontSize * run.HorizontalScaling != 0)
      replacement.Add(Operator("TJ", new CArray { new CReal { Value = -run.Advance * 1000 / (run.FontSize * run.HorizontalScaling) } }));
    var at = Operators.IndexOf(run.Operator);
    Operators.RemoveAt(at);
    Operators.InsertRange(at, replacement);
    Owner.Modified = true;
  }

  private static COperator Operator(string name, params CObject[] operands) {
    var op = OpCodes.OperatorFromName(name);
    foreach (var operand in operands)
      op.Operands.Add(operand);
    return op;
  }
}

internal sealed class EngineTextRun {
  internal COperator Operator;
  internal string Text;
  internal EngineFont Font;
  internal double FontSize, HorizontalScaling, Advance;
  // From glyph space (one unit = the font size) to text space, and from there to the page (the CTM).
  internal XMatrix TextMatrix, Matrix;
}

// The graphics state that positions text: q saves it, Q restores it.
internal sealed class EngineGState {
  internal XMatrix Ctm = XMatrix.Identity;
  internal EngineFont Font;
  internal double FontSize, CharSpacing, WordSpacing, HorizontalScaling = 1, Leading, Rise;

  internal EngineGState Clone() {
    return (EngineGState)MemberwiseClone();
  }
}

internal sealed class EngineContentReader {
  private readonly CSequence _operators;
  private readonly PdfDictionary _resources;
  private EngineGState _state;
  private readonly Stack<EngineGState> _saved = new Stack<EngineGState>();
  private XMatrix _textMatrix, _lineMatrix;
  private EngineContent _streamContent;
  private int _index;

  internal EngineContentReader(CSequence operators, PdfDictionary resources, EngineGState state) {
    _operators = operators;
    _resources = resources;
    _state = state;
  }

  // Reads up to the end, or in a q container up to its Q.
  internal EngineContent Read(bool inContainer) {
    var content = new EngineContent();
    _streamContent ??= content;
    while (_index < _operators.Count) {
      var op = (COperator)_operators[_index++];
      if (op.OpCode.Name == "Q" && inContainer) {
        _index--;
        return content;
      }

      var element = new EngineElement { Type = PDEElementType.PDEUNKNOWN, Owner = _streamContent };
      element.Operators.Add(op);
      content.Elements.Add(element);
      if (op.OpCode.Name == "BT") {
        element.Type = PDEElementType.PDETEXT;
        ReadText(element);
      } else if (op.OpCode.Name == "q") {
        element.Type = PDEElementType.PDECONTAINER;
        _saved.Push(_state.Clone());
        element.Content = Read(true);
        if (_index < _operators.Count) {
          element.Closing = (COperator)_operators[_index++];
          _state = _saved.Pop();
        }
      } else if (op.OpCode.Name == "Do" && Resource("/XObject", op.Operands[0]) is PdfDictionary form && form.Elements.GetName("/Subtype") == "/Form") {
        element.Type = PDEElementType.PDECONTAINER;
        element.Form = form;
        var state = _state.Clone();
        state.Ctm = form.Elements.ContainsKey("/Matrix") ? form.Elements.GetMatrix("/Matrix") * state.Ctm : state.Ctm;
        element.Content = new EngineContentReader(ContentReader.ReadContent(form.Stream.UnfilteredValue), form.Elements.GetDictionary("/Resources") ?? _resources, state).Read(false);
      } else {
        Apply(op, null);
      }
    }
    return content;
  }

  private void ReadText(EngineElement element) {
    _textMatrix = _lineMatrix = XMatrix.Identity;
    while (_index < _operators.Count) {
      var op = (COperator)_operators[_index++];
      element.Operators.Add(op);
      if (op.OpCode.Name == "ET")
        return;
      Apply(op, element);
    }
  }

  private void Apply(COperator op, EngineElement text) {
    var operands = op.Operands;
    switch (op.OpCode.Name) {
      case "q": _saved.Push(_state.Clone()); break;
      case "Q": if (_saved.Count > 0) _state = _saved.Pop(); break;
      case "cm": _state.Ctm = Matrix(operands) * _state.Ctm; break;
      case "Tf":
        _state.Font = Resource("/Font", operands[0]) is PdfDictionary font ? EngineFont.Of(font) : null;
        _state.FontSize = Number(operands[1]);
        break;
      case "Tc": _state.CharSpacing = Number(operands[0]); break;
      case "Tw": _state.WordSpacing = Number(operands[0]); break;
      case "Tz": _state.HorizontalScaling = Number(operands[0]) / 100; break;
      case "TL": _state.Leading = Number(operands[0]); break;
      case "Ts": _state.Rise = Number(operands[0]); break;
      case "Td": MoveLine(Number(operands[0]), Number(operands[1])); break;
      case "TD":
        _state.Leading = -Number(operands[1]);
        MoveLine(Number(operands[0]), Number(operands[1]));
        break;
      case "Tm": _textMatrix = _lineMatrix = Matrix(operands); break;
      case "T*": MoveLine(0, -_state.Leading); break;
      case "Tj":
      case "TJ":
      case "'":
      case "\"":
        if (text != null)
          AddRun(op, text);
        break;
    }
  }

  private void MoveLine(double x, double y) {
    _textMatrix = _lineMatrix = new XMatrix(1, 0, 0, 1, x, y) * _lineMatrix;
  }

  private void AddRun(COperator op, EngineElement element) {
    var operands = op.Operands;
    if (op.OpCode.Name == "\"") {
      _state.WordSpacing = Number(operands[0]);
      _state.CharSpacing = Number(operands[1]);
    }
    if (op.OpCode.Name == "'" || op.OpCode.Name == "\"")
      MoveLine(0, -_state.Leading);

    var run = new EngineTextRun {
      Operator = op, Font = _state.Font, FontSize = _state.FontSize, HorizontalScaling = _state.HorizontalScaling,
      TextMatrix = new XMatrix(_state.FontSize * _state.HorizontalScaling, 0, 0, _state.FontSize, 0, _state.Rise) * _textMatrix,
      Matrix = _state.Ctm
    };
    var text = new StringBuilder();
    foreach (var item in op.OpCode.Name == "TJ" ? (CSequence)operands[0] : new CSequence { operands[operands.Count - 1] }) {
      if (item is CString shown) {
        foreach (var code in run.Font?.Codes(shown.Value) ?? Enumerable.Empty<int>()) {
          text.Append(run.Font.ToUnicode(code));
          var wordSpacing = code == 32 && run.Font.CodeLength == 1 ? _state.WordSpacing : 0;
          run.Advance += (run.Font.Width(code) / 1000 * _state.FontSize + _state.CharSpacing + wordSpacing) * _state.HorizontalScaling;
        }
      } else {
        run.Advance -= Number(item) / 1000 * _state.FontSize * _state.HorizontalScaling;
      }
    }
    run.Text = text.ToString();
    _textMatrix = new XMatrix(1, 0, 0, 1, run.Advance, 0) * _textMatrix;
    element.Runs.Add(run);
  }

  private PdfDictionary Resource(string kind, CObject name) {
    return _resources?.Elements.GetDictionary(kind)?.Elements.GetDictionary(((CName)name).Name);
  }

  private static XMatrix Matrix(CSequence operands) {
    return new XMatrix(Number(operands[0]), Number(operands[1]), Number(operands[2]), Number(operands[3]), Number(operands[4]), Number(operands[5]));
  }

  private static double Number(CObject operand) {
    return operand is CInteger integer ? integer.Value : operand is CReal real ? real.Value : 0;
  }
}

// A font of the content: how its strings split into character codes, and their text, widths and metrics.
internal sealed class EngineFont {
  private static readonly ConditionalWeakTable<PdfDictionary, EngineFont> Fonts = new ConditionalWeakTable<PdfDictionary, EngineFont>();
  private const string GlyphNames = "space exclam quotedbl numbersign dollar percent ampersand quotesingle parenleft parenright asterisk plus comma hyphen period slash zero one two three four five six seven eight nine colon semicolon less equal greater question at bracketleft backslash bracketright asciicircum underscore grave braceleft bar braceright asciitilde";
  private const string GlyphCharacters = " !\"#$%&'()*+,-./0123456789:;<=>?@[\\]^_`{|}~";

  private readonly Dictionary<int, string> _unicode = new Dictionary<int, string>();
  private readonly Dictionary<int, double> _widths = new Dictionary<int, double>();
  private readonly double _defaultWidth;
  private readonly Encoding _encoding;

  internal readonly int CodeLength;
  internal readonly short Ascent, Descent;

  internal static EngineFont Of(PdfDictionary font) {
    return Fonts.GetValue(font, f => new EngineFont(f));
  }

  private EngineFont(PdfDictionary font) {
    var composite = font.Elements.GetName("/Subtype") == "/Type0";
    var metricsFont = composite ? font.Elements.GetArray("/DescendantFonts")?.Elements.GetDictionary(0) ?? font : font;
    var descriptor = metricsFont.Elements.GetDictionary("/FontDescriptor");
    CodeLength = composite ? 2 : 1;
    Ascent = (short)(descriptor?.Elements.GetInteger("/Ascent") ?? 750);
    Descent = (short)(descriptor?.Elements.GetInteger("/Descent") ?? -250);
    // The standard fonts come without widths and descriptor: a usual height and width then.
    _defaultWidth = composite ? (metricsFont.Elements.ContainsKey("/DW") ? metricsFont.Elements.GetReal("/DW") : 1000)
      : font.Elements.ContainsKey("/Widths") ? descriptor?.Elements.GetReal("/MissingWidth") ?? 0 : 500;

    if (composite) {
      var w = metricsFont.Elements.GetArray("/W");
      for (var i = 0; w != null && i + 1 < w.Elements.Count; i += 2) {
        var first = w.Elements.GetInteger(i);
        if (w.Elements.GetObject(i + 1) is PdfArray widths) {
          for (var j = 0; j < widths.Elements.Count; j++)
            _widths[first + j] = widths.Elements.GetReal(j);
        } else {
          for (var code = first; code <= w.Elements.GetInteger(i + 1); code++)
            _widths[code] = w.Elements.GetReal(i + 2);
          i++;
        }
      }
    } else {
      var widths = font.Elements.GetArray("/Widths");
      var firstChar = font.Elements.GetInteger("/FirstChar");
      for (var i = 0; widths != null && i < widths.Elements.Count; i++)
        _widths[firstChar + i] = widths.Elements.GetReal(i);

      var encoding = font.Elements.GetDictionary("/Encoding");
      var differences = encoding?.Elements.GetArray("/Differences");
      var baseEncoding = encoding != null ? encoding.Elements.GetName("/BaseEncoding") : font.Elements.GetName("/Encoding");
      _encoding = CodePagesEncodingProvider.Instance.GetEncoding(baseEncoding == "/MacRomanEncoding" ? 10000 : 1252);
      for (int i = 0, code = 0; differences != null && i < differences.Elements.Count; i++) {
        if (differences.Elements[i] is PdfName glyph)
          _unicode[code++] = GlyphToUnicode(glyph.Value.Substring(1));
        else
          code = differences.Elements.GetInteger(i);
      }
    }

    var toUnicode = font.Elements.GetDictionary("/ToUnicode")?.Stream?.UnfilteredValue;
    if (toUnicode != null)
      ReadToUnicode(Encoding.Latin1.GetString(toUnicode));
  }

  // The bfchar and bfrange entries of a ToUnicode CMap.
  private void ReadToUnicode(string cmap) {
    foreach (Match block in Regex.Matches(cmap, @"beginbf(char|range)(.*?)endbf\1", RegexOptions.Singleline)) {
      if (block.Groups[1].Value == "char") {
        foreach (Match entry in Regex.Matches(block.Groups[2].Value, @"<(\w+)>\s*<(\w*)>"))
          _unicode[Convert.ToInt32(entry.Groups[1].Value, 16)] = Utf16(entry.Groups[2].Value);
        continue;
      }
      foreach (Match entry in Regex.Matches(block.Groups[2].Value, @"<(\w+)>\s*<(\w+)>\s*(<\w*>|\[[^\]]*\])")) {
        var first = Convert.ToInt32(entry.Groups[1].Value, 16);
        var last = Convert.ToInt32(entry.Groups[2].Value, 16);
        var targets = Regex.Matches(entry.Groups[3].Value, @"<(\w*)>").Select(target => Utf16(target.Groups[1].Value)).ToArray();
        for (var code = first; code <= last; code++) {
          var target = targets.Length > 1 ? targets.ElementAtOrDefault(code - first) ?? "" : targets[0];
          _unicode[code] = targets.Length > 1 || target.Length == 0 ? target : target.Substring(0, target.Length - 1) + (char)(target[^1] + code - first);
        }
      }
    }
  }

  private static string Utf16(string hex) {
    return Encoding.BigEndianUnicode.GetString(Convert.FromHexString(hex.Length % 4 == 0 ? hex : hex.PadLeft(4, '0')));
  }

  private static string GlyphToUnicode(string name) {
    var index = GlyphNames.Split(' ').ToList().IndexOf(name);
    if (index >= 0)
      return GlyphCharacters[index].ToString();
    if (name.Length == 7 && name.StartsWith("uni"))
      return Utf16(name.Substring(3));
    return name.Length == 1 ? name : "\uFFFD";
  }

  // A string's bytes come as the characters of the CString.
  internal IEnumerable<int> Codes(string bytes) {
    for (var i = 0; i + CodeLength <= bytes.Length; i += CodeLength)
      yield return CodeLength == 2 ? bytes[i] << 8 | bytes[i + 1] : bytes[i];
  }

  internal string ToUnicode(int code) {
    if (_unicode.TryGetValue(code, out var text))
      return text;
    return _encoding != null ? _encoding.GetString(new[] { (byte)code }) : ((char)code).ToString();
  }

  internal double Width(int code) {
    return _widths.TryGetValue(code, out var width) ? width : _defaultWidth;
  }
}

}
